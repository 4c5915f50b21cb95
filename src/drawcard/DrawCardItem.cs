/*
 * Protobuf-net message pairing an integer type at tag 1 with an optional nested common.GoodsItem
 * at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace drawcard
{
    [Serializable, ProtoContract(Name = @"DrawCardItem")]
    public class DrawCardItem : IExtensible
    {
        public DrawCardItem() { }

        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Defaults to null and is written only when set. Callers reading a decoded item must
        /// handle a null goodsItem when the sender omitted it.
        /// </summary>
        private common.GoodsItem _goodsItem = null;
        [ProtoMember(2, IsRequired = false, Name = @"goodsItem", DataFormat = DataFormat.Default), DefaultValue(null)]
        public common.GoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
