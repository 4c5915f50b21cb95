/*
 * Protobuf-net message pairing a tech id with a level as two optional varint fields, tags 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
    [Serializable, ProtoContract(Name = @"BuildTechItem")]
    public class BuildTechItem : IExtensible
    {
        public BuildTechItem() { }

        private int _techId = default(int);
        /// <summary>
        /// Because IsRequired is false and the default is 0, a value of 0 is not written, and a
        /// reader that finds no tag 1 keeps 0. So 0 and absent look the same to the receiver.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"techId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int techId
        {
            get { return _techId; }
            set { _techId = value; }
        }
        private int _techLevel = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"techLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int techLevel
        {
            get { return _techLevel; }
            set { _techLevel = value; }
        }
        /// <summary>
        /// Keeps unrecognized fields from an incoming message so they are written back out
        /// unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
