/*
 * Declares the protobuf-net data contracts for a group PvP feature: a panel request and response
 * that carry nodes with their roles and a list of time stages, a bet panel exchange with bet
 * options, a bet request and response, and a match-entry exchange that returns a formation of
 * members and their heroes. Types nest by reference: the panel response holds node items, each
 * node holds role items, and the entry response holds a formation that holds member items. None of
 * the classes contains logic; each property maps to a fixed tag number. The single using supplies
 * DefaultValue, and every other type is written fully qualified.
 */
using System.ComponentModel;

namespace pvp_group {

    /// <summary>
    /// Carries no fields, so its body is empty on the wire and any two instances serialize
    /// identically; adding a parameter means adding a new tagged property rather than changing the
    /// existing one.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1650_PvpGroupPanelReqMessage")]
    public class C1650_PvpGroupPanelReqMessage : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        public C1650_PvpGroupPanelReqMessage() {}

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses tags 1 through 11 with no gaps. Scalars and strings have setters, while the two lists
    /// are getter-only and filled in place. Tag numbers, not property names, identify fields on the
    /// wire, so a property can be renamed safely but its tag number cannot be changed without
    /// breaking older peers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1650_PvpGroupPanelRespMessage")]
    public class C1650_PvpGroupPanelRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at the same values their DefaultValue attributes declare, so a
        /// fresh instance serializes to an empty body until something is set.
        /// </summary>
        private int _status;
        private string _info = string.Empty;
        private int _season;
        private string _tips = string.Empty;
        private int _openStatus;
        private int _roleStatus;
        private int _matchType;
        /// <summary>
        /// Readonly and never null; protobuf-net adds each decoded node to this list, so a reused
        /// instance keeps its earlier nodes unless the caller clears the list first.
        /// </summary>
        private readonly System.Collections.Generic.List<PvpGroupNodeItem> _roleNodes = new System.Collections.Generic.List<PvpGroupNodeItem>();
        private readonly System.Collections.Generic.List<PvpGroupTimeItem> _timeNodes = new System.Collections.Generic.List<PvpGroupTimeItem>();
        private string _playId = string.Empty;
        private int _nextStageRemainTime;
        private global::ProtoBuf.IExtension extensionObject;
        public C1650_PvpGroupPanelRespMessage() {}

        /// <summary>
        /// TwosComplement writes a plain varint: 5 takes one byte and 300 takes two, but any
        /// negative value is sign-extended to 64 bits and takes ten bytes. A status of zero equals
        /// the declared default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int season
        {
            get { return _season; }
            set { _season = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"openStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int openStatus
        {
            get { return _openStatus; }
            set { _openStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleStatus
        {
            get { return _roleStatus; }
            set { _roleStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"matchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int matchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        /// <summary>
        /// A repeated message field: each node is written as its own length-delimited entry under
        /// tag 8, and the order is kept, so the receiver sees the nodes in the sequence they were
        /// added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"roleNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PvpGroupNodeItem> roleNodes
        {
            get { return _roleNodes; }
        }

        [global::ProtoBuf.ProtoMember(9, Name=@"timeNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PvpGroupTimeItem> timeNodes
        {
            get { return _timeNodes; }
        }

        /// <summary>
        /// Defaults to a non-null value that matches its DefaultValue, so a value left at the
        /// default is skipped on write, and a missing tag leaves the initializer's value in place
        /// when read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"playId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string playId
        {
            get { return _playId; }
            set { _playId = value; }
        }

        /// <summary>
        /// Reads as zero both when the sender wrote zero and when the tag was absent, so a caller
        /// cannot use zero to detect that the field was never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nextStageRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nextStageRemainTime
        {
            get { return _nextStageRemainTime; }
            set { _nextStageRemainTime = value; }
        }
        /// <summary>
        /// protobuf-net calls this while reading to store tags this class does not declare, and
        /// calls it while writing to emit them again; passing the field by ref lets the helper
        /// create the storage lazily and assign it here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The element type of timeNodes in the panel response. Both name and time are carried as
    /// strings, so any parsing or formatting of time is left to the code that consumes the message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpGroupTimeItem")]
    public class PvpGroupTimeItem : global::ProtoBuf.IExtensible
    {
        private string _name = string.Empty;
        private string _time = string.Empty;
        private int _status;
        private global::ProtoBuf.IExtension extensionObject;
        public PvpGroupTimeItem() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The element type of roleNodes. Each node holds its own list of role items and a separate
    /// winRoleId; nothing in these classes ties winRoleId to an entry of roleInfo, so a consumer
    /// has to match it by roleId itself.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpGroupNodeItem")]
    public class PvpGroupNodeItem : global::ProtoBuf.IExtensible
    {
        private int _nodeId;
        private int _status;
        private string _videoId = string.Empty;
        /// <summary>
        /// A nested repeated field: deserializing one node fills this node's own list, so roles
        /// never mix across nodes, but the same append-on-reuse rule applies here as it does to the
        /// outer list.
        /// </summary>
        private readonly System.Collections.Generic.List<PvpGroupNodeRoleItem> _roleInfo = new System.Collections.Generic.List<PvpGroupNodeRoleItem>();
        private int _winRoleId;
        private global::ProtoBuf.IExtension extensionObject;
        public PvpGroupNodeItem() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PvpGroupNodeRoleItem> roleInfo
        {
            get { return _roleInfo; }
        }

        /// <summary>
        /// Like the other ints, a zero is omitted and read back as zero, so a node whose winRoleId
        /// is zero cannot be told apart from a node that never carried the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int winRoleId
        {
            get { return _winRoleId; }
            set { _winRoleId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One entry in a node's roleInfo. roleHeader and iconFrame travel as ints rather than as
    /// images or names, so the receiver must resolve them to resources itself.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpGroupNodeRoleItem")]
    public class PvpGroupNodeRoleItem : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        private string _roleName = string.Empty;
        private int _roleHeader;
        private int _roleLevel;
        private int _iconFrame;
        private global::ProtoBuf.IExtension extensionObject;
        public PvpGroupNodeRoleItem() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleHeader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleHeader
        {
            get { return _roleHeader; }
            set { _roleHeader = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iconFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iconFrame
        {
            get { return _iconFrame; }
            set { _iconFrame = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries the same three values, playId, matchType and roleId, that the bet panel response
    /// returns at tags 3 to 5 and the bet request sends at tags 1 to 3. The tag numbers differ
    /// between these messages, so values must be copied property by property, not as raw bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1651_PvpGroupBetPanelReqMessage")]
    public class C1651_PvpGroupBetPanelReqMessage : global::ProtoBuf.IExtensible
    {
        private string _playId = string.Empty;
        private int _matchType;
        private int _roleId;
        private global::ProtoBuf.IExtension extensionObject;
        public C1651_PvpGroupBetPanelReqMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string playId
        {
            get { return _playId; }
            set { _playId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"matchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int matchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Starts with status and info at tags 1 and 2, echoes the request's three values at tags 3 to
    /// 5, then adds a role item, the list of options and betedType.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1651_PvpGroupBetPanelRespMessage")]
    public class C1651_PvpGroupBetPanelRespMessage : global::ProtoBuf.IExtensible
    {
        private int _status;
        private string _info = string.Empty;
        private string _playId = string.Empty;
        private int _matchType;
        private int _roleId;
        /// <summary>
        /// A reference to a contract from another namespace that starts as null. DefaultValue(null)
        /// means an unset value is not written, and after reading a message without tag 6 it stays
        /// null, so callers must check it before use.
        /// </summary>
        private hero.ArenaRoleItem _roleItem = null;
        /// <summary>
        /// Each option is a full PvpGroupBetOptionsItem written under tag 7; an empty list writes
        /// nothing and reads back as an empty list, never as null.
        /// </summary>
        private readonly System.Collections.Generic.List<PvpGroupBetOptionsItem> _betOptions = new System.Collections.Generic.List<PvpGroupBetOptionsItem>();
        private int _betedType;
        private global::ProtoBuf.IExtension extensionObject;
        public C1651_PvpGroupBetPanelRespMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string playId
        {
            get { return _playId; }
            set { _playId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int matchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleItem", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public hero.ArenaRoleItem roleItem
        {
            get { return _roleItem; }
            set { _roleItem = value; }
        }

        [global::ProtoBuf.ProtoMember(7, Name=@"betOptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PvpGroupBetOptionsItem> betOptions
        {
            get { return _betOptions; }
        }

        /// <summary>
        /// An int whose zero value is omitted on write, so a response that leaves it unset and one
        /// that sets it to zero look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"betedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int betedType
        {
            get { return _betedType; }
            set { _betedType = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One selectable entry in betOptions. Its betType is an int of the same form as tag 4 of the
    /// bet request, but nothing in these classes checks that a request uses one of the listed
    /// values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpGroupBetOptionsItem")]
    public class PvpGroupBetOptionsItem : global::ProtoBuf.IExtensible
    {
        private int _betType;
        private string _name = string.Empty;
        private int _attributeId;
        private int _attributeValue;
        /// <summary>
        /// The reward is carried as a single string; these classes define no format for it, so any
        /// splitting or parsing happens in the code that reads it.
        /// </summary>
        private string _reward = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;
        public PvpGroupBetOptionsItem() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"betType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int betType
        {
            get { return _betType; }
            set { _betType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attributeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int attributeId
        {
            get { return _attributeId; }
            set { _attributeId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attributeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int attributeValue
        {
            get { return _attributeValue; }
            set { _attributeValue = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies the target with the same three values as the bet panel request at the same tags 1
    /// to 3, and adds betType at tag 4, so building it from a panel request means copying those
    /// three and setting betType.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1652_PvpGroupBetReqMessage")]
    public class C1652_PvpGroupBetReqMessage : global::ProtoBuf.IExtensible
    {
        private string _playId = string.Empty;
        private int _matchType;
        private int _roleId;
        private int _betType;
        private global::ProtoBuf.IExtension extensionObject;
        public C1652_PvpGroupBetReqMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string playId
        {
            get { return _playId; }
            set { _playId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"matchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int matchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"betType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int betType
        {
            get { return _betType; }
            set { _betType = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same field layout as the give-up response in the 1v1 contracts, status or result at
    /// tag 1 and info at tag 2, yet it is a separate type, so each must be deserialized as its own
    /// class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1652_PvpGroupBetRespMessage")]
    public class C1652_PvpGroupBetRespMessage : global::ProtoBuf.IExtensible
    {
        private int _status;
        private string _info = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;
        public C1652_PvpGroupBetRespMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Nested inside the match-entry response. It groups the member list, a version int, a list of
    /// hero ids and a remaining-time int; both lists are getter-only and filled in place on read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpGroupApplyFormationItem")]
    public class PvpGroupApplyFormationItem : global::ProtoBuf.IExtensible
    {
        private readonly System.Collections.Generic.List<PvpGroupApplyMemberItem> _members = new System.Collections.Generic.List<PvpGroupApplyMemberItem>();
        private int _version;
        private readonly System.Collections.Generic.List<int> _unableHeroList = new System.Collections.Generic.List<int>();
        private int _remainTime;
        private global::ProtoBuf.IExtension extensionObject;
        public PvpGroupApplyFormationItem() {}

        [global::ProtoBuf.ProtoMember(1, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PvpGroupApplyMemberItem> members
        {
            get { return _members; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// A repeated int with no IsPacked, so each id is written with its own one-byte key. For
        /// example, ids 7, 8 and 300 cost three key bytes plus 1, 1 and 2 value bytes, seven bytes
        /// in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"unableHeroList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> unableHeroList
        {
            get { return _unableHeroList; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One member of a formation. It pairs a roleId with that role's heroes, whose type comes from
    /// another namespace and is written as length-delimited entries under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpGroupApplyMemberItem")]
    public class PvpGroupApplyMemberItem : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        /// <summary>
        /// Readonly and never null, so code can add heroes directly; appending happens here too
        /// when a member instance is reused for deserialization.
        /// </summary>
        private readonly System.Collections.Generic.List<common.HeroSimpleInfoItem> _heroList = new System.Collections.Generic.List<common.HeroSimpleInfoItem>();
        private global::ProtoBuf.IExtension extensionObject;
        public PvpGroupApplyMemberItem() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"heroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<common.HeroSimpleInfoItem> heroList
        {
            get { return _heroList; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sends matchType at tag 1 and applyType at tag 2. The response returns applyType at tag 3
    /// instead, so the same property sits at different tag numbers in the two messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1653_PvpGroupEnterMatchReqMessage")]
    public class C1653_PvpGroupEnterMatchReqMessage : global::ProtoBuf.IExtensible
    {
        private int _matchType;
        private int _applyType;
        private global::ProtoBuf.IExtension extensionObject;
        public C1653_PvpGroupEnterMatchReqMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int matchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"applyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int applyType
        {
            get { return _applyType; }
            set { _applyType = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1653_PvpGroupEnterMatchRespMessage")]
    public class C1653_PvpGroupEnterMatchRespMessage : global::ProtoBuf.IExtensible
    {
        private int _status;
        private string _info = string.Empty;
        private int _applyType;
        /// <summary>
        /// Sent as a plain int next to the formation; these classes do not check that any member's
        /// heroList stays within it, so any limit has to be enforced by the code that uses both.
        /// </summary>
        private int _maxHeroNum;
        /// <summary>
        /// Starts as null and, because of DefaultValue(null), is written only when it is set; a
        /// response that comes back without tag 5 leaves it null, so callers must check it before
        /// reading members.
        /// </summary>
        private PvpGroupApplyFormationItem _formation = null;
        private global::ProtoBuf.IExtension extensionObject;
        public C1653_PvpGroupEnterMatchRespMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"applyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int applyType
        {
            get { return _applyType; }
            set { _applyType = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxHeroNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int maxHeroNum
        {
            get { return _maxHeroNum; }
            set { _maxHeroNum = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public PvpGroupApplyFormationItem formation
        {
            get { return _formation; }
            set { _formation = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
