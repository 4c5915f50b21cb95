/*
 * Response message holding an integer status under tag 1 and an info text under tag 2. Both are
 * optional and are left off the wire while they hold their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace goldenminer
{
    [ProtoContract(Name = "C0932_GoldenMinerOverRespMessage")]
    [Serializable]
    public class C0932_GoldenMinerOverRespMessage : IExtensible
    {
        public C0932_GoldenMinerOverRespMessage()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        private int _status;


        [ProtoMember(1, IsRequired = false, Name = "status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        
        /// <summary>
        /// Starts as an empty string rather than null, matching the declared default. An unset or
        /// empty info is therefore not written, and it reads back as empty.
        /// </summary>
        private string _info = string.Empty;

        [ProtoMember(2, IsRequired = false, Name = "info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private IExtension extensionObject;
    }
}
