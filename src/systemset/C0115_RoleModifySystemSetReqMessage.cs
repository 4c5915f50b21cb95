/*
 * Defines a protobuf-net message carrying two optional varint integers, type under tag 1 and value
 * under tag 2. Either one is left out of the payload while it is 0, so a receiver cannot tell an
 * explicit 0 from an absent field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace systemset
{
    [ProtoContract(Name=@"C0115_RoleModifySystemSetReqMessage")]
    [global::System.Serializable]
    public partial class C0115_RoleModifySystemSetReqMessage : IExtensible
    {
        public C0115_RoleModifySystemSetReqMessage() {}

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _value = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int value
        {
            // Inside this setter, value is the implicit parameter, not the property, so the line
            // stores the incoming number.
            get { return _value; }
            set { _value = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
