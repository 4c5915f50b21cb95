/*
 * Request message pairing a rival identifier with an integer list named lineup, serialized by
 * protobuf-net through the tag numbers on its members rather than their declaration order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0683_ResLootRevengeStartReqMessage")]
    public class C0683_ResLootRevengeStartReqMessage : IExtensible
    {
        /// <summary>
        /// Readonly and get-only, so the list is never null; callers fill it in place, and an empty
        /// list writes nothing for tag 2.
        /// </summary>
        private readonly List<int> _lineup = new List<int>();
        private int _rivalId;
        [ProtoMember(2, Name="lineup", DataFormat=DataFormat.TwosComplement)]
        public List<int> lineup
        {
            get { return this._lineup; }
        }
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="rivalId", DataFormat=DataFormat.TwosComplement)]
        public int rivalId
        {
            get { return this._rivalId; }
            set { this._rivalId = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
