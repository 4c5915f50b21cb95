/*
 * Protobuf response carrying four int values under tags 1 to 4: a maximum level, a current level,
 * a remaining reset count and a reset level, all varint encoded and left off the wire when zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace endless_trial
{
    [ProtoContract(Name=@"C1516_EndlessTrialPanelRespMessage")]
    [global::System.Serializable]
    public partial class C1516_EndlessTrialPanelRespMessage : IExtensible
    {
        public C1516_EndlessTrialPanelRespMessage() {}

        /// <summary>
        /// maxLevel and curLevel are independent fields; the class does not enforce curLevel &lt;=
        /// maxLevel, so a message with maxLevel 10 and curLevel 12 decodes without error.
        /// </summary>
        private int _maxLevel = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }

        private int _curLevel = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curLevel
        {
            get { return _curLevel; }
            set { _curLevel = value; }
        }

        /// <summary>
        /// A remaining count of 0 is the default and is not written, so it reads back the same as a
        /// message that omits tag 3.
        /// </summary>
        private int _remResetTimes = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remResetTimes
        {
            get { return _remResetTimes; }
            set { _remResetTimes = value; }
        }

        private int _resetLevel = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resetLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resetLevel
        {
            get { return _resetLevel; }
            set { _resetLevel = value; }
        }

        /// <summary>
        /// Holds any tags beyond 1 to 4 so they are written back unchanged on re-serialization.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
