/*
 * Holds a state integer and a restTime integer as protobuf fields 1 and 2, each omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"RoleStateItem")]
    public class RoleStateItem : IExtensible
    {
        public RoleStateItem() {}
        
        private int _state;
        [ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _restTime;
        /// <summary>
        /// ZigZag, unlike the TwosComplement used elsewhere, maps -1 to 1 and 1 to 2 before varint
        /// encoding, so a negative restTime such as -1 takes one byte instead of ten. The peer must
        /// decode field 2 as sint32 to agree.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"restTime", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int restTime
        {
            get { return _restTime; }
            set { _restTime = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
