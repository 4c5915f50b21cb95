/*
 * Holds two hero.ArenaRoleItem submessages at tags 1 and 2 and an int rand at tag 3. The two role
 * fields start as null and are written only when set, so a reader must check each for null before
 * use.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1409_WarGulchPkStartRespMessage")]
    [global::System.Serializable]
    public partial class C1409_WarGulchPkStartRespMessage : IExtensible
    {
        public C1409_WarGulchPkStartRespMessage() {}

        /// <summary>
        /// Any non-null role is written, even one whose own fields all encode to nothing, and it
        /// then decodes as a non-null object.
        /// </summary>
        private hero.ArenaRoleItem _leftRoleInfo = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leftRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public hero.ArenaRoleItem leftRoleInfo
        {
            get { return _leftRoleInfo; }
            set { _leftRoleInfo = value; }
        }

        private hero.ArenaRoleItem _rightRoleInfo = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rightRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public hero.ArenaRoleItem rightRoleInfo
        {
            get { return _rightRoleInfo; }
            set { _rightRoleInfo = value; }
        }

        /// <summary>
        /// A rand of 0 is left off, like every other default int here.
        /// </summary>
        private int _rand = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rand
        {
            get { return _rand; }
            set { _rand = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
