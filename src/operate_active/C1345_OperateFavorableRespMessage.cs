/*
 * Protobuf-net response wrapping a single ActiveShowItem at field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1345_OperateFavorableRespMessage")]
    [global::System.Serializable]
    public partial class C1345_OperateFavorableRespMessage : IExtensible
    {
        public C1345_OperateFavorableRespMessage() {}

        /// <summary>
        /// Stays null when the response omits field 1, so callers need a null check before reading
        /// the item.
        /// </summary>
        private ActiveShowItem _item = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ActiveShowItem item
        {
            get { return _item; }
            set { _item = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
