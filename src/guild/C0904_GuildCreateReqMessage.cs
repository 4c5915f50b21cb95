/*
 * Request body with three optional fields: a string name at tag 1, an int icon at tag 2 and a
 * string notice at tag 3. Each field at its default (empty string or 0) is left out of the
 * encoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0904_GuildCreateReqMessage")]
    [global::System.Serializable]
    public partial class C0904_GuildCreateReqMessage : IExtensible
    {
        public C0904_GuildCreateReqMessage() {}

        private string _name = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _icon = default(int);

        /// <summary>
        /// An icon of 0 is indistinguishable from no icon on the receiving side, since both read
        /// back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private string _notice = "";

        /// <summary>
        /// The same kind of string field as in the notice-edit request, but at tag 3 here; only the
        /// tag number ties a field to its wire slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
