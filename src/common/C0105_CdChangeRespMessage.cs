/*
 * Carries two optional integers, cdType and curCdDate, as protobuf fields 1 and 2. Unknown fields
 * are kept for re-encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"C0105_CdChangeRespMessage")]
    public class C0105_CdChangeRespMessage : IExtensible
    {
        public C0105_CdChangeRespMessage() {}
        
        private int _cdType;
        [ProtoMember(1, IsRequired = false, Name=@"cdType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cdType
        {
            get { return _cdType; }
            set { _cdType = value; }
        }

        /// <summary>
        /// Although named as a date, this is a 32-bit int, so a value beyond int.MaxValue cannot be
        /// held, and 0 is indistinguishable from an absent field.
        /// </summary>
        private int _curCdDate;
        [ProtoMember(2, IsRequired = false, Name=@"curCdDate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curCdDate
        {
            get { return _curCdDate; }
            set { _curCdDate = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
