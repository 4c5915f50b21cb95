/*
 * Protobuf-net message carrying two optional strings, tips at tag 1 and param at tag 2. Both
 * default to an empty string rather than null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
    [Serializable, ProtoContract(Name = @"C0007_ConfirmNotifyMessage")]
    public class C0007_ConfirmNotifyMessage : IExtensible
    {
        public C0007_ConfirmNotifyMessage() { }

        /// <summary>
        /// An empty string equals the declared default, so it is not serialized. The receiver then
        /// sees "" whether tips was empty or never set.
        /// </summary>
        private string _tips = "";
        [ProtoMember(1, IsRequired = false, Name = @"tips", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        private string _param = "";
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.Default), DefaultValue("")]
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
