/*
 * Declares the protobuf-net contracts for a menu: MenuItem describes one entry,
 * C1450_MenuListRespMessage carries a list of them, C1451_MenuUpdateRespMessage carries one
 * optional MenuItem and C1452_MenuRemoveRespMessage carries only a menuId. The list request has no
 * fields. Ints are varints under fixed tags, zero and empty values are skipped when written, and
 * each type keeps undeclared fields in its extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace menu
{
    /// <summary>
    /// Eight members at tags 1 to 8, seven ints and one string; the class holds the values only and
    /// checks no ranges or relations among status, menuType or disappear.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MenuItem")]
    public class MenuItem : IExtensible
    {
        private int _menuId;
        /// <summary>
        /// Starts as string.Empty so a missing tag 2 reads back as "" rather than null, and an
        /// empty name is not written.
        /// </summary>
        private string _menuName = string.Empty;
        private int _iconId;
        private int _status;
        private int _beforeTimes;
        private int _menuAlign;
        private int _menuType;
        private int _disappear;
        private IExtension extensionObject;

        /// <summary>
        /// menuId 0 is omitted on write, so an item with id 0 reads back as 0 from the initializer
        /// rather than from the stream.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"menuId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int menuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"menuName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string menuName
        {
            get { return _menuName; }
            set { _menuName = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Plain int varint; a negative beforeTimes costs ten bytes, a value under 128 costs one.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"beforeTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int beforeTimes
        {
            get { return _beforeTimes; }
            set { _beforeTimes = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"menuAlign", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int menuAlign
        {
            get { return _menuAlign; }
            set { _menuAlign = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"menuType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int menuType
        {
            get { return _menuType; }
            set { _menuType = value; }
        }
        [ProtoMember(8, IsRequired = false, Name = @"disappear", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int disappear
        {
            get { return _disappear; }
            set { _disappear = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with no fields; it serializes to zero bytes unless unknown fields sit in its
    /// extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1450_MenuListReqMessage")]
    public class C1450_MenuListReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"C1450_MenuListRespMessage")]
    public class C1450_MenuListRespMessage : IExtensible
    {
        /// <summary>
        /// Get-only and readonly; a read appends each tag-1 entry to this same list, so reading
        /// into an existing instance adds to the items already there.
        /// </summary>
        private readonly List<MenuItem> _items = new List<MenuItem>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<MenuItem> items
        {
            get { return _items; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"C1451_MenuUpdateRespMessage")]
    public class C1451_MenuUpdateRespMessage : IExtensible
    {
        /// <summary>
        /// Null unless tag 1 is present; a message read with no item leaves it null, so callers
        /// must check it.
        /// </summary>
        private MenuItem _item = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"item", DataFormat = DataFormat.Default)]
        public MenuItem item
        {
            get { return _item; }
            set { _item = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"C1452_MenuRemoveRespMessage")]
    public class C1452_MenuRemoveRespMessage : IExtensible
    {
        /// <summary>
        /// Only member; a menuId of 0 produces an empty message.
        /// </summary>
        private int _menuId;
        [ProtoMember(1, IsRequired = false, Name = @"menuId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int menuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
