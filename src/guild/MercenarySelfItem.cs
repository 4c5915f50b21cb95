/*
 * Describes a hero the player has placed with the guild: hero identifiers and grade values, a
 * guard value and two money figures. Tags 1 to 5 match MercenaryGuildItem, but tags 6 to 8 mean
 * different things in the two types. Bytes from one type must therefore not be decoded as the
 * other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "MercenarySelfItem")]
    [Serializable]
    public class MercenarySelfItem : IExtensible
    {
        public MercenarySelfItem()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        private int _heroId;

        [ProtoMember(1, IsRequired = false, Name = "heroId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }
        
        private int _heroTid;

        [ProtoMember(2, IsRequired = false, Name = "heroTid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }
        
        private int _star;

        [ProtoMember(3, IsRequired = false, Name = "star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private int _quality;

        [ProtoMember(4, IsRequired = false, Name = "quality", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        
        private int _level;

        [ProtoMember(5, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        /// <summary>
        /// guardDate is a plain int rather than a string or long like the date fields elsewhere; 0
        /// means it was not sent.
        /// </summary>
        private int _guardDate;

        [ProtoMember(6, IsRequired = false, Name = "guardDate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int guardDate
        {
            get { return _guardDate; }
            set { _guardDate = value; }
        }
        
        /// <summary>
        /// sumGameMoney and minuteGameMoney are separate values; this class does not compute either
        /// from the other or from guardDate.
        /// </summary>
        private int _sumGameMoney;

        [ProtoMember(7, IsRequired = false, Name = "sumGameMoney", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sumGameMoney
        {
            get { return _sumGameMoney; }
            set { _sumGameMoney = value; }
        }
        
        /// <summary>
        /// Encoded as an int varint: 150 becomes 0x96 0x01 after the key byte 0x40.
        /// </summary>
        private int _minuteGameMoney;

        [ProtoMember(8, IsRequired = false, Name = "minuteGameMoney", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minuteGameMoney
        {
            get { return _minuteGameMoney; }
            set { _minuteGameMoney = value; }
        }
        
         /// <summary>
         /// Extension store for undeclared fields, created only when requested with creation
         /// enabled.
         /// </summary>
         private IExtension extensionObject;
    }
}
