/*
 * Pairs an int camp with an int score under tags 1 and 2. It serves as the element type of the
 * campScoreItems lists in C1404_WarGulchSceneInfoRespMessage and
 * C1408_WarGulchCampScoreRespMessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"WarGulchCampScoreItem")]
    [global::System.Serializable]
    public partial class WarGulchCampScoreItem : IExtensible
    {
        public WarGulchCampScoreItem() {}

        private int _camp = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int camp
        {
            get { return _camp; }
            set { _camp = value; }
        }

        /// <summary>
        /// Nothing here keeps camp values unique within a list, so a list with two items for the
        /// same camp decodes as two separate items.
        /// </summary>
        private int _score = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
