/*
 * Defines a protobuf-net item pairing a roleName string with an integer score1v1. It is the
 * element type of the panel response's top list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"Pvp1v1TopItem")]
    [global::System.Serializable]
    public partial class Pvp1v1TopItem : IExtensible
    {
        public Pvp1v1TopItem() {}

        private string _roleName = "";

        /// <summary>
        /// Each list entry carries its own copy of these fields. Nothing here enforces unique names
        /// or sorted scores.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        private int _score1v1 = default(int);

        /// <summary>
        /// score1v1 is tag 2 here but tag 15 in the panel response. Tags are scoped to each
        /// message, so sharing a name does not mean sharing a number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score1v1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int score1v1
        {
            get { return _score1v1; }
            set { _score1v1 = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
