/*
 * Defines a protobuf-net response holding two nested hero.ArenaRoleItem messages, left and right,
 * plus a float under tag 3. The nested items start as null and are written only when set, so a
 * reader must handle either one being absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1254_Pvp1v1MatchRespMessage")]
    [global::System.Serializable]
    public partial class C1254_Pvp1v1MatchRespMessage : IExtensible
    {
        public C1254_Pvp1v1MatchRespMessage() {}

        private hero.ArenaRoleItem _leftRoleInfo = null;

        /// <summary>
        /// Tag 1 is length-delimited with key 0x0A. When leftRoleInfo is null, nothing is written,
        /// and it decodes back to null.
        /// </summary>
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

        private float _thinkShotSecond = default(float);

        /// <summary>
        /// FixedSize makes the float a four-byte IEEE 754 value with key 0x1D, since (3 &lt;&lt; 3)
        /// | 5 = 29. A value of 0.0 matches the DefaultValue and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"thinkShotSecond", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float thinkShotSecond
        {
            get { return _thinkShotSecond; }
            set { _thinkShotSecond = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
