/*
 * Protobuf response with an int status, an info string, a current level and a remaining reset
 * count under tags 1 to 4. curLevel and remResetTimes share names with fields of
 * C1516_EndlessTrialPanelRespMessage but not tag numbers: curLevel is tag 3 here and tag 2 there,
 * remResetTimes is tag 4 here and tag 3 there, so one message cannot be parsed as the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace endless_trial
{
    [ProtoContract(Name=@"C1517_EndlessTrialResetRespMessage")]
    [global::System.Serializable]
    public partial class C1517_EndlessTrialResetRespMessage : IExtensible
    {
        public C1517_EndlessTrialResetRespMessage() {}

        /// <summary>
        /// status is a plain int with no meaning attached here; zero is the omitted default, so a
        /// zero status and a missing one read the same.
        /// </summary>
        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Starts as empty, so the getter returns a string rather than null when tag 2 is absent.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _curLevel = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curLevel
        {
            get { return _curLevel; }
            set { _curLevel = value; }
        }

        private int _remResetTimes = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remResetTimes
        {
            get { return _remResetTimes; }
            set { _remResetTimes = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
