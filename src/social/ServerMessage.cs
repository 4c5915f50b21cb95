/*
 * Defines the protobuf-net contracts for a friend and social feature, which the ProtoBuf
 * serializer turns into protobuf bytes and back. Most request class has a matching response class
 * with the same numeric prefix. Requests carry a role id, a role id list, a page, a text parameter
 * or nothing. Responses carry either a list of SocialFriendItem records or a status code with an
 * info string. On the wire only the ProtoMember tag numbers and formats matter. Each class keeps
 * unrecognised fields in its own extension object, so data from a newer schema survives a read and
 * write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace social
{
    /// <summary>
    /// Full friend record carried by the list, recommend, search and validate responses. It has
    /// thirteen optional fields, tags 1 to 13. Every tag is below 16, so each field key fits in one
    /// byte.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SocialFriendItem")]
    public class SocialFriendItem : IExtensible
    {
        private int _roleId;
        /// <summary>
        /// Tag 1 is a plain varint of the two's complement value. Because of IsRequired false and
        /// DefaultValue(0), a zero roleId is left off the wire, so the reader cannot tell an unset
        /// id from id 0. As an example, 150 encodes as 08 96 01.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// Starts as Empty rather than null, so a fresh instance returns a usable string before any
        /// data is read.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Tag 2 is length-delimited UTF-8, with key byte 0x12. For example, "abc" is written as 12
        /// 03 61 62 63. An empty name equals the DefaultValue and is skipped.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _icon;
        /// <summary>
        /// Tag 3 is a varint. A negative value written in two's complement always takes ten bytes,
        /// so small non-negative values are the cheap case.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private int _level;
        /// <summary>
        /// Tag 4 has the same zero-is-omitted rule as roleId. A level of 0 and a missing level read
        /// back the same.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _battleScore;
        /// <summary>
        /// Tag 5 is held as a 32-bit int, so the record cannot carry a score above 2147483647.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        private string _signature = string.Empty;
        /// <summary>
        /// Tag 6 is a string here, while tag 6 in SocialFriendSimpleItem is an int. Bytes of one
        /// item type must not be read as the other.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default), DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private int _online;
        /// <summary>
        /// Tag 7 is kept as a raw int, and nothing in this file gives meaning to its values.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"online", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }
        private string _offlineTime = string.Empty;
        /// <summary>
        /// Tag 8 is carried as text, not a number. Nothing here parses or checks its format, so any
        /// conversion happens wherever it is read.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"offlineTime", DataFormat = DataFormat.Default), DefaultValue("")]
        public string offlineTime
        {
            get { return _offlineTime; }
            set { _offlineTime = value; }
        }
        private int _receive;
        /// <summary>
        /// Tags 9 and 10 are plain varint ints. Like the other int fields, they are omitted when 0.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"receive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int receive
        {
            get { return _receive; }
            set { _receive = value; }
        }
        private int _give;
        [ProtoMember(10, IsRequired = false, Name = @"give", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int give
        {
            get { return _give; }
            set { _give = value; }
        }
        private int _vipLevel;
        /// <summary>
        /// Tag 11 is a varint. A value of 0 is not sent.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"vipLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private long _socialTime;
        /// <summary>
        /// Tag 12 is a 64-bit varint with key byte 0x60. It is the only long in the file, so values
        /// beyond the int range fit only here.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"socialTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
        public long socialTime
        {
            get { return _socialTime; }
            set { _socialTime = value; }
        }
        private int _iconsFrame;
        /// <summary>
        /// Tag 13, with key byte 0x68. The same property sits at tag 6 in SocialFriendSimpleItem.
        /// Tags are numbered per message, so keep each class's numbers unchanged when editing.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"iconsFrame", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iconsFrame
        {
            get { return _iconsFrame; }
            set { _iconsFrame = value; }
        }
        /// <summary>
        /// Filled lazily by protobuf-net with any fields whose tags this class does not declare.
        /// Re-serialising the object writes them back out.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Passes the field by ref so the helper can create and store an extension object when
        /// createIfMissing is true. When it is false, the helper returns the current value without
        /// allocating.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Short friend record with six fields. Tags 1 to 5 match SocialFriendItem in name and format.
    /// Tag 6 holds iconsFrame instead of a signature string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SocialFriendSimpleItem")]
    public class SocialFriendSimpleItem : IExtensible
    {
        private int _roleId;
        /// <summary>
        /// Same tag and encoding as SocialFriendItem.roleId, so the two types agree on fields 1 to
        /// 5 byte for byte.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _icon;
        [ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private int _level;
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _battleScore;
        [ProtoMember(5, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        private int _iconsFrame;
        /// <summary>
        /// iconsFrame sits at tag 6 here but at tag 13 in the full item. A change to one class does
        /// not carry over to the other.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"iconsFrame", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iconsFrame
        {
            get { return _iconsFrame; }
            set { _iconsFrame = value; }
        }
        /// <summary>
        /// Holds unrecognised fields for this message alone, separate from any list it sits in.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a single page number. There are no other parameters.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0221_SocialFriendListReqMessage")]
    public class C0221_SocialFriendListReqMessage : IExtensible
    {
        private int _page;
        /// <summary>
        /// A page of 0 is not written, so a request for page 0 serialises to zero bytes. It is
        /// indistinguishable from an empty request.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response that carries a list of full friend records.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0221_SocialFriendListRespMessage")]
    public class C0221_SocialFriendListRespMessage : IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so it is never null. Deserialising adds entries
        /// into this same list, and merging into an existing instance appends to it rather than
        /// replacing it.
        /// </summary>
        private readonly List<SocialFriendItem> _friendList = new List<SocialFriendItem>();
        /// <summary>
        /// Not packed, so each element is written as key 0x0A, a length, then the nested
        /// SocialFriendItem bytes. An empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"friendList", DataFormat = DataFormat.Default)]
        public List<SocialFriendItem> friendList
        {
            get { return _friendList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that names a single role by id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0222_SocialReceiveStrengthReqMessage")]
    public class C0222_SocialReceiveStrengthReqMessage : IExtensible
    {
        private int _roleId;
        /// <summary>
        /// A roleId of 0 is omitted, so the message arrives empty.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result with a status int and an info string. The same two-field layout is reused by the
    /// other status responses below.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0222_SocialReceiveStrengthRespMessage")]
    public class C0222_SocialReceiveStrengthRespMessage : IExtensible
    {
        private int _status;
        /// <summary>
        /// Status is a plain varint and is not sent when 0. Nothing in this file defines which
        /// values mean success.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        /// <summary>
        /// Tag 2 text for the status. It is skipped when empty, and a reader then gets string.Empty
        /// from the initialiser.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with no fields. It serialises to zero bytes apart from any retained extension data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0223_SocialOneKeyReceiveStrengthReqMessage")]
    public class C0223_SocialOneKeyReceiveStrengthReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply, laid out the same as C0222_SocialReceiveStrengthRespMessage: tag 1
    /// varint, tag 2 string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0223_SocialOneKeyReceiveStrengthRespMessage")]
    public class C0223_SocialOneKeyReceiveStrengthRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that names a single role by id. Its tag 1 layout is the same as
    /// C0222_SocialReceiveStrengthReqMessage.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0224_SocialGiveStrengthReqMessage")]
    public class C0224_SocialGiveStrengthReqMessage : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply. The wire layout matches the other status responses, so only the
    /// surrounding code tells the types apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0224_SocialGiveStrengthRespMessage")]
    public class C0224_SocialGiveStrengthRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with no fields. Only its type tells the receiver what was asked.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0225_SocialOneKeyGiveStrengthReqMessage")]
    public class C0225_SocialOneKeyGiveStrengthReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply with the same tag 1 and tag 2 layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0225_SocialOneKeyGiveStrengthRespMessage")]
    public class C0225_SocialOneKeyGiveStrengthRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that names a single role by id. A roleId of 0 is not written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0226_SocialDeleteFriendReqMessage")]
    public class C0226_SocialDeleteFriendReqMessage : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply for the delete request above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0226_SocialDeleteFriendRespMessage")]
    public class C0226_SocialDeleteFriendRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with no fields, answered by C0227_SocialRecommendRespMessage.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0227_SocialRecommendReqMessage")]
    public class C0227_SocialRecommendReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C0227_SocialRecommendRespMessage")]
    public class C0227_SocialRecommendRespMessage : IExtensible
    {
        /// <summary>
        /// Readonly list of full records that is never null. Deserialising appends into it.
        /// </summary>
        private readonly List<SocialFriendItem> _recommendList = new List<SocialFriendItem>();
        /// <summary>
        /// Each record is its own length-prefixed tag 1 entry, in list order.
        /// </summary>
        [ProtoMember(1, Name = @"recommendList", DataFormat = DataFormat.Default)]
        public List<SocialFriendItem> recommendList
        {
            get { return _recommendList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that carries a list of role ids rather than a single id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0228_SocialValidateFriendReqMessage")]
    public class C0228_SocialValidateFriendReqMessage : IExtensible
    {
        /// <summary>
        /// The list is readonly and never null. Duplicate ids are kept as given, since nothing here
        /// removes them.
        /// </summary>
        private readonly List<int> _roleIdList = new List<int>();
        /// <summary>
        /// Repeated and not packed, so each id costs a 0x08 key byte plus its varint. For example,
        /// ids 1 and 2 encode as 08 01 08 02. Zero ids are still written, because the default-value
        /// skip applies only to single fields.
        /// </summary>
        [ProtoMember(1, Name = @"roleIdList", DataFormat = DataFormat.TwosComplement)]
        public List<int> roleIdList
        {
            get { return _roleIdList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply for the role id list request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0228_SocialValidateFriendRespMessage")]
    public class C0228_SocialValidateFriendRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a single free-text parameter.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0229_SocialSearchFriendReqMessage")]
    public class C0229_SocialSearchFriendReqMessage : IExtensible
    {
        private string _param = string.Empty;
        /// <summary>
        /// Sent as UTF-8 under tag 2's sibling layout, tag 1 with key 0x0A. An empty param is
        /// omitted, leaving an empty message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"param", DataFormat = DataFormat.Default), DefaultValue("")]
        public string param
        {
            get { return _param; }
            set { _param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response that returns matching full friend records.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0229_SocialSearchFriendRespMessage")]
    public class C0229_SocialSearchFriendRespMessage : IExtensible
    {
        /// <summary>
        /// Readonly and never null. Repeated reads into the same instance keep appending.
        /// </summary>
        private readonly List<SocialFriendItem> _searchList = new List<SocialFriendItem>();
        [ProtoMember(1, Name = @"searchList", DataFormat = DataFormat.Default)]
        public List<SocialFriendItem> searchList
        {
            get { return _searchList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a role id list, laid out exactly like C0228_SocialValidateFriendReqMessage.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0230_SocialAddFriendReqMessage")]
    public class C0230_SocialAddFriendReqMessage : IExtensible
    {
        /// <summary>
        /// Unpacked repeated varints at tag 1. An empty list yields an empty message.
        /// </summary>
        private readonly List<int> _roleIdList = new List<int>();
        [ProtoMember(1, Name = @"roleIdList", DataFormat = DataFormat.TwosComplement)]
        public List<int> roleIdList
        {
            get { return _roleIdList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply for the add request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0230_SocialAddFriendRespMessage")]
    public class C0230_SocialAddFriendRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a role id list, in the same tag 1 layout as the other id list requests.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0231_SocialRefuseFriendReqMessage")]
    public class C0231_SocialRefuseFriendReqMessage : IExtensible
    {
        /// <summary>
        /// Ids are sent in list order with one key per element.
        /// </summary>
        private readonly List<int> _roleIdList = new List<int>();
        [ProtoMember(1, Name = @"roleIdList", DataFormat = DataFormat.TwosComplement)]
        public List<int> roleIdList
        {
            get { return _roleIdList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply for the refuse request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0231_SocialRefuseFriendRespMessage")]
    public class C0231_SocialRefuseFriendRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that carries one string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0232_SocialChangeSignatureReqMessage")]
    public class C0232_SocialChangeSignatureReqMessage : IExtensible
    {
        private string _signature = string.Empty;
        /// <summary>
        /// Length-delimited at tag 1. Setting it to "" means nothing is sent, so an empty signature
        /// reaches the receiver the same as a missing one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default), DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status and info reply for the signature change.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0232_SocialChangeSignatureRespMessage")]
    public class C0232_SocialChangeSignatureRespMessage : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with no fields, answered by C0233_SocialValidateListRespMessage.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0233_SocialValidateListReqMessage")]
    public class C0233_SocialValidateListReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response that carries a list of full friend records.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0233_SocialValidateListRespMessage")]
    public class C0233_SocialValidateListRespMessage : IExtensible
    {
        /// <summary>
        /// Readonly list that is never null. Entries arrive in wire order.
        /// </summary>
        private readonly List<SocialFriendItem> _validateList = new List<SocialFriendItem>();
        /// <summary>
        /// Each SocialFriendItem is a nested, length-prefixed tag 1 entry. Unknown fields inside an
        /// item are kept in that item's own extension object.
        /// </summary>
        [ProtoMember(1, Name = @"validateList", DataFormat = DataFormat.Default)]
        public List<SocialFriendItem> validateList
        {
            get { return _validateList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
