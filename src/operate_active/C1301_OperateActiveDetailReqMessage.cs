/*
 * Defines the request for one activity's detail, keyed by a single optional activeId at tag 1. A
 * value of 0 matches the DefaultValue, so it is not written, and the receiver sees the field's
 * initial 0 again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
    [Serializable, ProtoContract(Name = @"C1301_OperateActiveDetailReqMessage")]
    public class C1301_OperateActiveDetailReqMessage : IExtensible
    {
        public C1301_OperateActiveDetailReqMessage() { }

        private int _activeId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"activeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
