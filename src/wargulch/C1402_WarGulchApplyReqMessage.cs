/*
 * Wraps a single int, type, under tag 1. When type is 0, protobuf-net writes no field at all, so
 * the body is empty and the reader gets 0 back from the initializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1402_WarGulchApplyReqMessage")]
    [global::System.Serializable]
    public partial class C1402_WarGulchApplyReqMessage : IExtensible
    {
        public C1402_WarGulchApplyReqMessage() {}

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
