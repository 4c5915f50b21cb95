/*
 * Protobuf-net request naming one dailyId at tag 1. The value matches the dailyId carried by
 * DailyInfoItem.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace daily
{
    [Serializable, ProtoContract(Name = @"C0421_DailyAwardReqMessage")]
    public class C0421_DailyAwardReqMessage : IExtensible
    {
        public C0421_DailyAwardReqMessage() { }

        private int _dailyId = default(int);
        /// <summary>
        /// Omitted when 0, so a request with dailyId 0 arrives as an empty message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"dailyId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int dailyId
        {
            get { return _dailyId; }
            set { _dailyId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
