/*
 * A protobuf-net contract with a float openTime and a repeated xy list of FindBoxXyItem nested
 * messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace findbox
{
    [ProtoContract(Name=@"C1280_FindBoxPanelRespMessage")]
    [global::System.Serializable]
    public partial class C1280_FindBoxPanelRespMessage : IExtensible
    {
        public C1280_FindBoxPanelRespMessage() {}

        /// <summary>
        /// FixedSize makes the float a 4-byte fixed32 field. A value of exactly zero matches the
        /// default and is skipped.
        /// </summary>
        private float _openTime = default(float);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"openTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float openTime
        {
            get { return _openTime; }
            set { _openTime = value; }
        }

        /// <summary>
        /// The list has no setter, so one instance lives as long as the message, and decoding
        /// appends elements in the order they arrive.
        /// </summary>
        private readonly List<FindBoxXyItem> _xy = new List<FindBoxXyItem>();

        [global::ProtoBuf.ProtoMember(2, Name=@"xy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FindBoxXyItem> xy
        {
            get { return _xy; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
