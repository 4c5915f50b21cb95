/*
 * Declares the first-pay messages: an info response, plus a reward request and its response. The
 * info response nests an OperateAwardItem and an ActiveShowItem from OperateActiveItem.cs as
 * sub-messages. Both default to null, are skipped when null and stay null when absent, so readers
 * must check them before use. The reward request declares no members, so an instance with no
 * extension data serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
    [Serializable, ProtoContract(Name = @"C1302_FirstPayInfoRespMessage")]
    public class C1302_FirstPayInfoRespMessage : IExtensible
    {
        public C1302_FirstPayInfoRespMessage() { }

        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private int _minGold = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"minGold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minGold
        {
            get { return _minGold; }
            set { _minGold = value; }
        }
        /// <summary>
        /// Tag 3 holds a single OperateAwardItem rather than a list, unlike the condAwards lists in
        /// the grow-fund and limit-draw responses.
        /// </summary>
        private OperateAwardItem _condAwards = null;
        [ProtoMember(3, IsRequired = false, Name = @"condAwards", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OperateAwardItem condAwards
        {
            get { return _condAwards; }
            set { _condAwards = value; }
        }

        private ActiveShowItem _showItem = null;
        [ProtoMember(4, IsRequired = false, Name = @"showItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C1303_FirstPayRewardReqMessage")]
    public class C1303_FirstPayRewardReqMessage : IExtensible
    {
        public C1303_FirstPayRewardReqMessage() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C1303_FirstPayRewardRespMessage")]
    public class C1303_FirstPayRewardRespMessage : IExtensible
    {
        public C1303_FirstPayRewardRespMessage() { }

        /// <summary>
        /// Omitted on the wire when 0; the receiver then reads 0, so a result of 0 cannot be told
        /// apart from a missing result.
        /// </summary>
        private int _result = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Initialized to String.Empty to match DefaultValue(""): an empty info is not sent, and an
        /// absent one reads back as empty rather than null.
        /// </summary>
        private string _info = String.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
