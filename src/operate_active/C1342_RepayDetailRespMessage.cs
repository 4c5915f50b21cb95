/*
 * Protobuf-net response with a description string and two integers, goldMoney and vipExp, as
 * fields 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1342_RepayDetailRespMessage")]
    [global::System.Serializable]
    public partial class C1342_RepayDetailRespMessage : IExtensible
    {
        public C1342_RepayDetailRespMessage() {}

        /// <summary>
        /// Starts as an empty string, so a response without field 1 leaves desc as "" rather than
        /// null.
        /// </summary>
        private string _desc = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        private int _goldMoney = default(int);

        /// <summary>
        /// Varint encoding: a value under 128 takes one byte, 300 takes two, and a negative value
        /// would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goldMoney
        {
            get { return _goldMoney; }
            set { _goldMoney = value; }
        }

        private int _vipExp = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int vipExp
        {
            get { return _vipExp; }
            set { _vipExp = value; }
        }

        /// <summary>
        /// Holds unlisted wire fields so they round-trip.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
