/*
 * Describes one glyph entry by a string glyphsId, an int goodsId, an int level and a repeated list
 * of GlyphsAttriItem entries. protobuf-net serializes them under fields 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    /// <summary>
    /// Like BattleAwardItem, it declares no constructor, so C# gives it the implicit public
    /// parameterless one that protobuf-net calls to create instances.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GlyphsItem")]
    public class GlyphsItem : IExtensible
    {
        private string _glyphsId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"glyphsId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string glyphsId
        {
            get { return _glyphsId; }
            set { _glyphsId = value; }
        }

        private int _goodsId;
        [ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private int _level;
        [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Built once with the object and exposed without a setter; an empty list sends nothing for
        /// field 4.
        /// </summary>
        private readonly List<GlyphsAttriItem> _attriList = new List<GlyphsAttriItem>();
        [ProtoMember(4, Name=@"attriList", DataFormat = DataFormat.Default)]
        public List<GlyphsAttriItem> attriList
        {
            get { return _attriList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
