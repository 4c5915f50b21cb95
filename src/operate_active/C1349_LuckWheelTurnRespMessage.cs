/*
 * Holds the reply to a wheel turn: a result code, an info text, the list of ids gained, a
 * free-turn cooldown and a remaining free count, each bound to a fixed protobuf field number that
 * protobuf-net reads and writes. An instance is filled by the deserializer or by hand before
 * serializing, and nothing here computes or checks the values.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1349_LuckWheelTurnRespMessage")]
    public class C1349_LuckWheelTurnRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net appends decoded ids to this same
        /// list; deserializing into an instance that already holds ids adds to them rather than
        /// replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _gainIds = new global::System.Collections.Generic.List<int>();
        private int _freeCdTime;
        private int _remainFreeNum;

        public C1349_LuckWheelTurnRespMessage() {}

        /// <summary>
        /// With IsRequired false and a default of 0, a result of 0 is left off the wire and reads
        /// back as 0; a negative code takes ten varint bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Written unpacked, one varint per element, each with its own key byte 0x18 (field 3, wire
        /// type 0); ids 5 and 300 take 2 and 3 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name="gainIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> gainIds
        {
            get { return _gainIds; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="freeCdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeCdTime
        {
            get { return _freeCdTime; }
            set { _freeCdTime = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="remainFreeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainFreeNum
        {
            get { return _remainFreeNum; }
            set { _remainFreeNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
