/*
 * Holds the refresh reply: a result code, an info text, a list of LuckWheelGainItem entries as
 * nested messages under field 3, and an int refreshGoldMoney under field 4. Scalars equal to their
 * defaults and empty lists are skipped when serializing, so a fresh instance encodes to an empty
 * payload.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1439_LuckWheelRefreshRespMessage")]
    public class C1439_LuckWheelRefreshRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        /// <summary>
        /// Decoded items are appended here, never assigned, so an instance that is deserialized
        /// into twice ends up holding both sets of items unless it is cleared first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LuckWheelGainItem> _gainItems = new global::System.Collections.Generic.List<LuckWheelGainItem>();
        private int _refreshGoldMoney;

        public C1439_LuckWheelRefreshRespMessage() {}

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// The setter takes null without a check and the getter returns it as is; only the initial
        /// value is the empty string.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name="gainItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LuckWheelGainItem> gainItems
        {
            get { return _gainItems; }
        }

        /// <summary>
        /// A value of 0 is not written, so a refresh with a zero gold amount and one that left the
        /// field out decode the same.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="refreshGoldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int refreshGoldMoney
        {
            get { return _refreshGoldMoney; }
            set { _refreshGoldMoney = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
