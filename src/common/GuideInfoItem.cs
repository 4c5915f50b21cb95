/*
 * Protobuf-net message holding two integers, guideId at tag 1 and step at tag 2. It is nested as
 * the guide field of C0600_DrawCardDrawReqMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
    [Serializable, ProtoContract(Name = @"GuideInfoItem")]
    public class GuideInfoItem : IExtensible
    {
        public GuideInfoItem() { }

        private int _guideId = default(int);
        /// <summary>
        /// Both members use TwosComplement, which writes a plain varint. A value of 0 is omitted on
        /// write, and a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"guideId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int guideId
        {
            get { return _guideId; }
            set { _guideId = value; }
        }
        private int _step = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"step", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int step
        {
            get { return _step; }
            set { _step = value; }
        }
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
