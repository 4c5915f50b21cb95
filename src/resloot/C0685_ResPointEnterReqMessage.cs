/*
 * Request message with a single integer eventId under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0685_ResPointEnterReqMessage")]
    public class C0685_ResPointEnterReqMessage : IExtensible
    {
        private int _eventId;
        /// <summary>
        /// With DefaultValue(0), an eventId of 0 is not written, so the receiver sees the same 0
        /// whether it was set or omitted.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="eventId", DataFormat=DataFormat.TwosComplement)]
        public int eventId
        {
            get { return this._eventId; }
            set { this._eventId = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
