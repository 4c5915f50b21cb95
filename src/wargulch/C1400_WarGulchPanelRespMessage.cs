/*
 * Holds a protobuf-net contract of twelve single fields and one repeated int list, tags 1 to 13,
 * matched on the wire by tag number and not by property name, so renumbering a tag breaks decoding
 * on the other side. Every single field follows one pattern: a backing field starting at its
 * default, a property with the tag, and a DefaultValue equal to that default. protobuf-net
 * therefore leaves out any value equal to the default, and a reader that finds the tag absent
 * keeps the initial value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1400_WarGulchPanelRespMessage")]
    [global::System.Serializable]
    public partial class C1400_WarGulchPanelRespMessage : IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor before filling them
        /// from the wire.
        /// </summary>
        public C1400_WarGulchPanelRespMessage() {}

        /// <summary>
        /// With armyRank 0, nothing is written for tag 1, and a reader cannot tell that from a
        /// missing field.
        /// </summary>
        private int _armyRank = default(int);

        /// <summary>
        /// TwosComplement means a plain varint: 300 takes two bytes, while any negative value takes
        /// ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armyRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int armyRank
        {
            get { return _armyRank; }
            set { _armyRank = value; }
        }

        private int _combat = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }

        private int _todayMerit = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"todayMerit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int todayMerit
        {
            get { return _todayMerit; }
            set { _todayMerit = value; }
        }

        private int _todayMeritMax = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"todayMeritMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int todayMeritMax
        {
            get { return _todayMeritMax; }
            set { _todayMeritMax = value; }
        }

        private int _merit = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"merit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int merit
        {
            get { return _merit; }
            set { _merit = value; }
        }

        private int _meritMax = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"meritMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int meritMax
        {
            get { return _meritMax; }
            set { _meritMax = value; }
        }

        private int _winTimes = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"winTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int winTimes
        {
            get { return _winTimes; }
            set { _winTimes = value; }
        }

        private int _killNumTotal = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"killNumTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int killNumTotal
        {
            get { return _killNumTotal; }
            set { _killNumTotal = value; }
        }

        private int _todayKillNum = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"todayKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int todayKillNum
        {
            get { return _todayKillNum; }
            set { _todayKillNum = value; }
        }

        private int _meritAdd = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"meritAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int meritAdd
        {
            get { return _meritAdd; }
            set { _meritAdd = value; }
        }

        /// <summary>
        /// Starts as "" rather than null, so a decoded panel without tag 11 still gives an empty
        /// string; an empty or null openTime writes nothing for tag 11.
        /// </summary>
        private string _openTime = "";

        /// <summary>
        /// DataFormat.Default for a string is a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"openTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string openTime
        {
            get { return _openTime; }
            set { _openTime = value; }
        }

        private int _state = default(int);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Readonly and created up front, so lineup is never null. protobuf-net fills it through
        /// the getter by appending, so decoding into an instance that already holds entries adds to
        /// them.
        /// </summary>
        private readonly List<int> _lineup = new List<int>();

        /// <summary>
        /// No IsPacked, so each element goes out as its own tag-13 varint; for example, [5, 7]
        /// takes four bytes. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"lineup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> lineup
        {
            get { return _lineup; }
        }

        /// <summary>
        /// Keeps fields read from the wire whose tags this class does not declare, so they survive
        /// a decode followed by a re-encode.
        /// </summary>
        IExtension extensionObject;
        /// <summary>
        /// Explicit interface member, reachable only through an IExtensible reference; with
        /// createIfMissing false it can return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
