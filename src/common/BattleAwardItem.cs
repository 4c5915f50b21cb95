/*
 * Groups two repeated protobuf fields: goods entries under field 1 and attribute entries under
 * field 2. Undeclared fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"BattleAwardItem")]
    public class BattleAwardItem : IExtensible
    {
        /// <summary>
        /// Both lists start empty and are never replaced, and an empty list writes nothing to the
        /// stream.
        /// </summary>
        private readonly List<GoodsItem> _goodsList = new List<GoodsItem>();
        [ProtoMember(1, Name=@"goodsList", DataFormat = DataFormat.Default)]
        public List<GoodsItem> goodsList
        {
            get { return _goodsList; }
        }


        private readonly List<AttriTypeValueItem> _attrList = new List<AttriTypeValueItem>();
        [ProtoMember(2, Name=@"attrList", DataFormat = DataFormat.Default)]
        public List<AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
