/*
 * Defines protobuf-net message contracts for a one-on-one PvP exchange: a response that carries a
 * list of battle video rounds plus an index, a give-up request with no fields, a give-up response
 * with a result code and text, and a notification with no fields. Each class only holds data;
 * serialization follows the ProtoMember tag numbers, and tags a reader does not know are kept in a
 * per-instance extension object so they survive a read and a re-write.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using ProtoBuf;

namespace pvp_1v1 {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1257_Pvp1v1ShotFromTargetRespMessage")]
    public class C1257_Pvp1v1ShotFromTargetRespMessage : global::ProtoBuf.IExtensible
    {
        private int _index;
        /// <summary>
        /// Exposed through a getter only, so the deserializer adds elements into this existing
        /// list; deserializing into an instance that is being reused appends to its old rounds
        /// rather than replacing them.
        /// </summary>
        private readonly List<common.BattleVideoRoundItem> _videoRoundItem = new List<common.BattleVideoRoundItem>();
        private global::ProtoBuf.IExtension extensionObject;
        public C1257_Pvp1v1ShotFromTargetRespMessage() {}

        [global::ProtoBuf.ProtoMember(1, Name=@"videoRoundItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.BattleVideoRoundItem> videoRoundItem
        {
            get { return _videoRoundItem; }
        }

        /// <summary>
        /// Tag 2 comes after the list's tag 1. Because of DefaultValue, an index of zero is not
        /// written, and a missing tag reads back as zero, so zero and absent look the same to the
        /// receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// The explicit implementation hides this from normal callers; protobuf-net passes
        /// createIfMissing as true only when it has unknown data to store, so the field stays null
        /// for messages that contain none.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has no tagged members, so its serialized body is empty; the receiver can tell it apart from
    /// the other empty messages only by whatever framing outside the body selects the type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1258_Pvp1v1GiveUpReqMessage")]
    public class C1258_Pvp1v1GiveUpReqMessage : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        public C1258_Pvp1v1GiveUpReqMessage() {}

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1258_Pvp1v1GiveUpRespMessage")]
    public class C1258_Pvp1v1GiveUpRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;
        public C1258_Pvp1v1GiveUpRespMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1259_Pvp1v1TargetNetCloseNotifyMessage")]
    public class C1259_Pvp1v1TargetNetCloseNotifyMessage : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        public C1259_Pvp1v1TargetNetCloseNotifyMessage() {}

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
