/*
 * Protobuf-net contract with six optional integer fields giving a reduced hero record. It shares
 * several names with HeroInfoItem but uses its own tag numbering.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
    [Serializable, ProtoContract(Name = @"HeroSimpleInfoItem")]
    public class HeroSimpleInfoItem : IExtensible
    {
        public HeroSimpleInfoItem() { }

        /// <summary>
        /// heroTid sits at tag 1 here and at tag 2 in HeroInfoItem. Code that copies between the
        /// two must map by property, not by tag.
        /// </summary>
        private int _heroTid = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"heroTid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }
        private int _star = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        private int _quality = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"quality", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        private int _level = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// post is a field that HeroInfoItem does not carry. Like the others, it is omitted when 0.
        /// </summary>
        private int _post = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"post", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int post
        {
            get { return _post; }
            set { _post = value; }
        }
        /// <summary>
        /// heroId comes last at tag 6. Field order on the wire follows tag numbers, so it is
        /// written after level and post.
        /// </summary>
        private int _heroId = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"heroId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }
        /// <summary>
        /// Holds unrecognized fields read from the wire for later re-serialization.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
