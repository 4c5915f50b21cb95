/*
 * Combines an int campType, two repeated lists of nested messages and two float fields under tags
 * 1 to 5. Each list element is a whole WarGulchResPointItem or WarGulchCampScoreItem, written as
 * its own length-prefixed submessage. An entry whose fields are all zero therefore still appears,
 * as a zero-length item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1404_WarGulchSceneInfoRespMessage")]
    [global::System.Serializable]
    public partial class C1404_WarGulchSceneInfoRespMessage : IExtensible
    {
        public C1404_WarGulchSceneInfoRespMessage() {}

        private int _campType = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"campType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int campType
        {
            get { return _campType; }
            set { _campType = value; }
        }

        /// <summary>
        /// Readonly and created up front, so the getter never returns null; decoding appends items
        /// to it.
        /// </summary>
        private readonly List<WarGulchResPointItem> _resPointItems = new List<WarGulchResPointItem>();

        [global::ProtoBuf.ProtoMember(2, Name=@"resPointItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WarGulchResPointItem> resPointItems
        {
            get { return _resPointItems; }
        }

        /// <summary>
        /// Same element type as the only list of C1408_WarGulchCampScoreRespMessage, at tag 3 here
        /// instead of tag 1.
        /// </summary>
        private readonly List<WarGulchCampScoreItem> _campScoreItems = new List<WarGulchCampScoreItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"campScoreItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WarGulchCampScoreItem> campScoreItems
        {
            get { return _campScoreItems; }
        }

        /// <summary>
        /// FixedSize makes this a 4-byte fixed32 on the wire whatever its value. 0f is left off, so
        /// an absent tag 4 and a value of 0 read the same.
        /// </summary>
        private float _freezeTime = default(float);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"freezeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float freezeTime
        {
            get { return _freezeTime; }
            set { _freezeTime = value; }
        }

        private float _warRestTime = default(float);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"warRestTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float warRestTime
        {
            get { return _warRestTime; }
            set { _warRestTime = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
