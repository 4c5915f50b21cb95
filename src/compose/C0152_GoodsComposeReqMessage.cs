/*
 * Protobuf-net request carrying one optional integer, targetGoodsId at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace compose
{
    [Serializable, ProtoContract(Name = @"C0152_GoodsComposeReqMessage")]
    public class C0152_GoodsComposeReqMessage : IExtensible
    {
        public C0152_GoodsComposeReqMessage() { }

        private int _targetGoodsId = default(int);
        /// <summary>
        /// When targetGoodsId is 0 the message body is empty, because the default value is not
        /// written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"targetGoodsId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int targetGoodsId
        {
            get { return _targetGoodsId; }
            set { _targetGoodsId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
