/*
 * Protobuf-net message with a single optional string param at tag 1. Unknown fields are kept
 * through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
    [Serializable, ProtoContract(Name = @"C0008_ConfirmVerifyReqMessage")]
    public class C0008_ConfirmVerifyReqMessage : IExtensible
    {
        public C0008_ConfirmVerifyReqMessage() { }

        /// <summary>
        /// Starts as "" and is skipped on write while it equals that default, so an unset param
        /// encodes to an empty message.
        /// </summary>
        private string _param = "";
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
}
