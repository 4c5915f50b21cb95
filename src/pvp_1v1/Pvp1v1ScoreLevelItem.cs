/*
 * Defines a protobuf-net item with a string name under tag 1 and an integer pic under tag 2. The
 * panel response nests it as its current and next score level.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"Pvp1v1ScoreLevelItem")]
    [global::System.Serializable]
    public partial class Pvp1v1ScoreLevelItem : IExtensible
    {
        public Pvp1v1ScoreLevelItem() {}

        private string _name = "";

        /// <summary>
        /// An empty name is not written and reads back as an empty string, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _pic = default(int);

        /// <summary>
        /// pic has DefaultValue 0, so pic = 0 is omitted, and 0 cannot be told apart from an absent
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
