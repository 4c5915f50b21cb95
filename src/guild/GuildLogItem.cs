/*
 * Carries one guild log entry: a string id, the log text, a time string and an integer icon under
 * tags 1 to 4. Each field is omitted while it holds its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "GuildLogItem")]
    [Serializable]
    public class GuildLogItem : IExtensible
    {
        public GuildLogItem()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        private string _id = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private string _log = string.Empty;

        [ProtoMember(2, IsRequired = false, Name = "log", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string log
        {
            get { return _log; }
            set { _log = value; }
        }
        
        /// <summary>
        /// Time travels as text with no format enforced here, so any ordering or parsing has to be
        /// done by the code that reads it.
        /// </summary>
        private string _time = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = "time", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        
        /// <summary>
        /// An icon of zero cannot be told apart on the wire from an icon that was never set.
        /// </summary>
        private int _icon;

        [ProtoMember(4, IsRequired = false, Name = "icon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        
         private IExtension extensionObject;
    }
}
