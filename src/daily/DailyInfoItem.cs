/*
 * Protobuf-net element of C0420_DailyListRespMessage.dailyInfoList, holding three optional
 * integers: dailyId, curCount and state.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace daily
{
    [Serializable, ProtoContract(Name = @"DailyInfoItem")]
    public class DailyInfoItem : IExtensible
    {
        public DailyInfoItem() { }

        private int _dailyId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"dailyId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int dailyId
        {
            get { return _dailyId; }
            set { _dailyId = value; }
        }
        /// <summary>
        /// curCount is sent only when nonzero. A count of 0 is restored from the default rather
        /// than read from the wire.
        /// </summary>
        private int _curCount = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"curCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int curCount
        {
            get { return _curCount; }
            set { _curCount = value; }
        }
        /// <summary>
        /// state is an int with no enum attached, so any int value decodes. The contract sets no
        /// range, and 0 is the default.
        /// </summary>
        private int _state = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Keeps fields with unknown tags so they are emitted again when this item is
        /// re-serialized.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
