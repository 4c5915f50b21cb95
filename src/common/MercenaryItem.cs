/*
 * Protobuf contract for a mercenary, used as the optional tag-4 sub-message of BattleDareItem:
 * hero id, a role id, current hit points and lineup position, all int varints under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"MercenaryItem")]
    [global::System.Serializable]
    public partial class MercenaryItem : IExtensible
    {
        public MercenaryItem() {}

        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// A curHP of zero cannot be told apart on the wire from an unset value, because zero is
        /// the declared default and is not written.
        /// </summary>
        private int _curHP = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curHP
        {
            get { return _curHP; }
            set { _curHP = value; }
        }

        /// <summary>
        /// lineupPos is a plain int with no range check here; position 0 is also the default, so a
        /// mercenary placed at 0 sends no tag-4 bytes.
        /// </summary>
        private int _lineupPos = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lineupPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lineupPos
        {
            get { return _lineupPos; }
            set { _lineupPos = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
