/*
 * Pairs an int id with an int campId under tags 1 and 2. It serves as the element type of
 * resPointItems in C1404_WarGulchSceneInfoRespMessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"WarGulchResPointItem")]
    [global::System.Serializable]
    public partial class WarGulchResPointItem : IExtensible
    {
        public WarGulchResPointItem() {}

        /// <summary>
        /// An item with id 0 and campId 0 encodes to a zero-length body. It is still kept as one
        /// list entry, because the list writes each element's own tag and length.
        /// </summary>
        private int _id = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _campId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
