/*
 * Defines a protobuf-net request that picks one mail by its string id and sends an integer type
 * with it.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"C0701_MailReadReqMessage")]
    [global::System.Serializable]
    public partial class C0701_MailReadReqMessage : IExtensible
    {
        public C0701_MailReadReqMessage() {}

        /// <summary>
        /// A string, the same type as MailItem.id. An empty id equals the default and is not sent.
        /// </summary>
        private string _id = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// type is an optional varint. Its default is 0, and it is left out when writing at that
        /// value.
        /// </summary>
        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
