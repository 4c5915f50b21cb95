/*
 * Declares a protobuf-net contract whose only declared field is an optional showItem at tag 1.
 * When showItem is null nothing is written for it, so a default object carries no declared data.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1336_WorldFallInfoRespMessage")]
    public partial class C1336_WorldFallInfoRespMessage : global::ProtoBuf.IExtensible
    {
        private ActiveShowItem _showItem = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }
        /// <summary>
        /// Any other tags read from the wire are kept here and written back out on the next
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
