/*
 * Holds a request with two integers under protobuf tags 1 and 2, plus an extension slot that keeps
 * any undeclared fields a peer sends so they are written out again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3005_ArenaTeamDareStartReqMessage")]
    [global::System.Serializable]
    public partial class C3005_ArenaTeamDareStartReqMessage : IExtensible
    {
        public C3005_ArenaTeamDareStartReqMessage() {}

        private int _orderId = default(int);

        /// <summary>
        /// TwosComplement writes a plain varint: 0 is skipped as the default, 300 takes two bytes,
        /// and any negative value is sign-extended to ten bytes. Both sides match fields by tag
        /// number, not by property name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int orderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }

        private int _rivalRoleId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rivalRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rivalRoleId
        {
            get { return _rivalRoleId; }
            set { _rivalRoleId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
