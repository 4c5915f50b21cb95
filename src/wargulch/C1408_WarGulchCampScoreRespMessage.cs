/*
 * Holds one repeated WarGulchCampScoreItem list at tag 1, the same element type that
 * C1404_WarGulchSceneInfoRespMessage carries at tag 3. An empty list encodes to an empty body.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1408_WarGulchCampScoreRespMessage")]
    [global::System.Serializable]
    public partial class C1408_WarGulchCampScoreRespMessage : IExtensible
    {
        public C1408_WarGulchCampScoreRespMessage() {}

        /// <summary>
        /// Never null; decoding appends to it.
        /// </summary>
        private readonly List<WarGulchCampScoreItem> _campScoreItems = new List<WarGulchCampScoreItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"campScoreItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WarGulchCampScoreItem> campScoreItems
        {
            get { return _campScoreItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
