/*
 * Protobuf-net response using the result and info layout of the other daily responses, at tags 1
 * and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace daily
{
    [Serializable, ProtoContract(Name = @"C0422_DailyAwardOneKeyRespMessage")]
    public class C0422_DailyAwardOneKeyRespMessage : IExtensible
    {
        public C0422_DailyAwardOneKeyRespMessage() { }

        private int _result = default(int);
        /// <summary>
        /// result is an optional varint. A negative value would take ten bytes, and 0 is not sent
        /// at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _info = "";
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
}
