/*
 * Request with no fields of its own. It serializes to zero bytes unless extension data captured on
 * read is written back.
 */
using System;
using ProtoBuf;
namespace daily
{
    [Serializable, ProtoContract(Name = @"C0420_DailyListReqMessage")]
    public class C0420_DailyListReqMessage : IExtensible
    {
        public C0420_DailyListReqMessage() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
