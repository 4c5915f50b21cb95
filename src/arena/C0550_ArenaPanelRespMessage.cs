/*
 * Carries the reply to the arena panel request as a protobuf-net message: a result code and info
 * text, hint, rank and combat numbers, challenge counts and a cooldown, then the lineup as a list
 * of integers and the rivals as a list of role items. Each scalar is optional and is omitted when
 * it equals its default of zero or empty text. A zero read back may therefore mean either that the
 * value was zero or that the sender left it unset. Unknown tags are kept through the extension
 * object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0550_ArenaPanelRespMessage")]
    [global::System.Serializable]
    public partial class C0550_ArenaPanelRespMessage : IExtensible
    {
        public C0550_ArenaPanelRespMessage() {}

        /// <summary>
        /// The tag numbers, not the property names, identify fields on the wire. Renumbering any of
        /// them breaks the reading of messages exchanged with the other side.
        /// </summary>
        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _scoreHint = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scoreHint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int scoreHint
        {
            get { return _scoreHint; }
            set { _scoreHint = value; }
        }

        private int _bestRankHint = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bestRankHint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bestRankHint
        {
            get { return _bestRankHint; }
            set { _bestRankHint = value; }
        }

        private int _selfRank = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"selfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }

        private int _combat = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }

        /// <summary>
        /// TwosComplement means a plain varint. Values stay exact over the full int range, but a
        /// negative count or cooldown costs ten bytes.
        /// </summary>
        private int _restChallengeNum = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"restChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int restChallengeNum
        {
            get { return _restChallengeNum; }
            set { _restChallengeNum = value; }
        }

        private int _challengeCd = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"challengeCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int challengeCd
        {
            get { return _challengeCd; }
            set { _challengeCd = value; }
        }

        private int _resetDareNumTimes = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"resetDareNumTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resetDareNumTimes
        {
            get { return _resetDareNumTimes; }
            set { _resetDareNumTimes = value; }
        }

        /// <summary>
        /// A repeated field with no setter. Merging a message into an existing instance appends to
        /// this list rather than replacing it, so entries from both messages end up mixed.
        /// </summary>
        private readonly List<int> _lineupItems = new List<int>();

        [global::ProtoBuf.ProtoMember(10, Name=@"lineupItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> lineupItems
        {
            get { return _lineupItems; }
        }

        /// <summary>
        /// Each rival is a nested hero.ArenaRoleItem message, and the list keeps the rivals in the
        /// order they were read.
        /// </summary>
        private readonly List<hero.ArenaRoleItem> _rivalItems = new List<hero.ArenaRoleItem>();

        [global::ProtoBuf.ProtoMember(11, Name=@"rivalItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<hero.ArenaRoleItem> rivalItems
        {
            get { return _rivalItems; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare. It is created only when asked for
        /// with createIfMissing, so those fields survive a read and are written back.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
