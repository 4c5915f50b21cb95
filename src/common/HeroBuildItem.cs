/*
 * Pairs a buildTid with a level as optional protobuf fields 1 and 2, both omitted when 0. Unknown
 * fields are retained through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"HeroBuildItem")]
    public class HeroBuildItem : IExtensible
    {
        public HeroBuildItem() {}
        
        /// <summary>
        /// Spelled buildTid here while BuildInfoItem uses buildTId. The wire uses only field number
        /// 1, so the casing affects C# callers and the Name metadata, not the encoded bytes.
        /// </summary>
        private int _buildTid;
        [ProtoMember(1, IsRequired = false, Name=@"buildTid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buildTid
        {
            get { return _buildTid; }
            set { _buildTid = value; }
        }

        private int _level;
        [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
