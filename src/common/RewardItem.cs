/*
 * Protobuf-net message grouping two readonly lists, goods at tag 1 and attributes at tag 2. Each
 * list is filled in place on deserialize.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace common
{
    [Serializable, ProtoContract(Name = @"RewardItem")]
    public class RewardItem : IExtensible
    {
        public RewardItem() { }

        private readonly List<GoodsItem> _goods = new List<GoodsItem>();
        [ProtoMember(1, Name = @"goods", DataFormat = DataFormat.Default)]
        public List<GoodsItem> goods
        {
            get { return _goods; }
        }

        /// <summary>
        /// Independent of goods, so either list may be empty while the other has entries. Both
        /// lists are never null.
        /// </summary>
        private readonly List<AttriTypeValueItem> _attributes = new List<AttriTypeValueItem>();
        [ProtoMember(2, Name = @"attributes", DataFormat = DataFormat.Default)]
        public List<AttriTypeValueItem> attributes
        {
            get { return _attributes; }
        }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
