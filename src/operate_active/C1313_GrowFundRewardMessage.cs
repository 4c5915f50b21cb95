/*
 * Declares the grow-fund reward request and its response. The request carries an activeId and a
 * condValue at tags 1 and 2. The response returns a result, an info string and an activeId at tags
 * 1 to 3. Every field is optional and omitted when it equals its DefaultValue, so a request with
 * both ints at 0 encodes to an empty payload.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
    [Serializable, ProtoContract(Name = @"C1313_GrowFundRewardReqMessage")]
    public class C1313_GrowFundRewardReqMessage : IExtensible
    {
        public C1313_GrowFundRewardReqMessage() { }

        private int _activeId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"activeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }
        private int _condValue = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"condValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int condValue
        {
            get { return _condValue; }
            set { _condValue = value; }
        }

        /// <summary>
        /// Holds unknown tags from a newer schema so they survive a deserialize-and-reserialize
        /// pass; GetExtensionObject with false returns null when none were read.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C1313_GrowFundRewardRespMessage")]
    public class C1313_GrowFundRewardRespMessage : IExtensible
    {
        public C1313_GrowFundRewardRespMessage() { }

        private int _result = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _info = String.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// The response carries its own activeId at tag 3, so the activity a result belongs to can
        /// be read from the response alone.
        /// </summary>
        private int _activeId = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"activeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
