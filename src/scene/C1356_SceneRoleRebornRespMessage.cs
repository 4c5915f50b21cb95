/*
 * Holds an int roleId, a repeated int list liveheroTids and two float coordinates, posX and posY,
 * at tags 1 to 4. All of them are optional on the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace scene
{
    [ProtoContract(Name=@"C1356_SceneRoleRebornRespMessage")]
    [global::System.Serializable]
    public partial class C1356_SceneRoleRebornRespMessage : IExtensible
    {
        public C1356_SceneRoleRebornRespMessage() {}

        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// A readonly list that decoding appends to. An empty list writes no bytes, and because
        /// packing is not turned on, each id is written as its own tagged varint.
        /// </summary>
        private readonly List<int> _liveheroTids = new List<int>();

        [global::ProtoBuf.ProtoMember(2, Name=@"liveheroTids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> liveheroTids
        {
            get { return _liveheroTids; }
        }

        private float _posX = default(float);

        /// <summary>
        /// FixedSize stores each float in four bytes, so coordinates keep full single precision. A
        /// value of exactly 0 equals the declared default, so it is left out and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float posX
        {
            get { return _posX; }
            set { _posX = value; }
        }

        /// <summary>
        /// posY follows the same encoding and default as posX. The pair arrives as two independent
        /// fields, so one can be present while the other is omitted at 0.
        /// </summary>
        private float _posY = default(float);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float posY
        {
            get { return _posY; }
            set { _posY = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
