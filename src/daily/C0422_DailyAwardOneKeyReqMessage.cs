/*
 * Request with no fields of its own. Sending it is only a signal, and its body is empty unless
 * extension data is carried.
 */
using System;
using ProtoBuf;
namespace daily
{
    [Serializable, ProtoContract(Name = @"C0422_DailyAwardOneKeyReqMessage")]
    public class C0422_DailyAwardOneKeyReqMessage : IExtensible
    {
        public C0422_DailyAwardOneKeyReqMessage() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
