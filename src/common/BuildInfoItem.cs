/*
 * Describes one building as six optional protobuf integers: two identifiers, buildId and buildTId,
 * a buildLevel, posX and posZ coordinates and a curOutput value. Each is omitted from the stream
 * when 0. A building at posX 0, posZ 0 therefore sends no position fields at all and still reads
 * back as 0, 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"BuildInfoItem")]
    public class BuildInfoItem : IExtensible
    {
        public BuildInfoItem() {}
        
        private int _buildId;
        [ProtoMember(1, IsRequired = false, Name=@"buildId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buildId
        {
            get { return _buildId; }
            set { _buildId = value; }
        }

        private int _buildTId;
        [ProtoMember(2, IsRequired = false, Name=@"buildTId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buildTId
        {
            get { return _buildTId; }
            set { _buildTId = value; }
        }

        private int _buildLevel;
        [ProtoMember(3, IsRequired = false, Name=@"buildLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buildLevel
        {
            get { return _buildLevel; }
            set { _buildLevel = value; }
        }

        /// <summary>
        /// Only posX and posZ are declared; no Y coordinate is part of this message.
        /// </summary>
        private int _posX;
        [ProtoMember(4, IsRequired = false, Name=@"posX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int posX
        {
            get { return _posX; }
            set { _posX = value; }
        }

        private int _posZ;
        [ProtoMember(5, IsRequired = false, Name=@"posZ", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int posZ
        {
            get { return _posZ; }
            set { _posZ = value; }
        }

        /// <summary>
        /// A negative curOutput fits in an int, but TwosComplement sends it as ten bytes, while
        /// values 1 to 127 take one byte after the tag.
        /// </summary>
        private int _curOutput;
        [ProtoMember(6, IsRequired = false, Name=@"curOutput", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curOutput
        {
            get { return _curOutput; }
            set { _curOutput = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
