/*
 * Protobuf-net request with four optional integers at tags 1 to 4 and an optional nested
 * GuideInfoItem at tag 5. The integers are omitted when 0, and the nested message is omitted when
 * null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace drawcard
{
    [Serializable, ProtoContract(Name = @"C0600_DrawCardDrawReqMessage")]
    public class C0600_DrawCardDrawReqMessage : IExtensible
    {
        public C0600_DrawCardDrawReqMessage() { }

        /// <summary>
        /// id at tag 1 and num at tag 2 are separate varints. With num 0 only id is written, and
        /// the reader sets num to 0.
        /// </summary>
        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _num = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _moduleType = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"moduleType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int moduleType
        {
            get { return _moduleType; }
            set { _moduleType = value; }
        }
        /// <summary>
        /// This param is an int, unlike the string param in C0007 and C0008. Tags are per-contract,
        /// so the shared name carries no wire meaning.
        /// </summary>
        private int _param = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// A null guide writes no tag 5, and a reader that finds none leaves it null. A non-null
        /// guide is written as a length-prefixed GuideInfoItem even when its own fields are all 0.
        /// </summary>
        private common.GuideInfoItem _guide = null;
        [ProtoMember(5, IsRequired = false, Name = @"guide", DataFormat = DataFormat.Default), DefaultValue(null)]
        public common.GuideInfoItem guide
        {
            get { return _guide; }
            set { _guide = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
