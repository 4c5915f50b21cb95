/*
 * Protobuf-net contract with a result int at tag 1, an info string at tag 2 and a repeated list of
 * hero.ArenaRoleItem at tag 3. The two scalars are not written while they hold their defaults of 0
 * and empty string, so a reader cannot tell an explicit 0 from an absent field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0551_ArenaRefreshRespMessage")]
    [global::System.Serializable]
    public partial class C0551_ArenaRefreshRespMessage : IExtensible
    {
        public C0551_ArenaRefreshRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Readonly and getter-only, so protobuf-net fills this existing list by adding to it;
        /// merging a second message into the same instance appends its items rather than replacing
        /// them.
        /// </summary>
        private readonly List<hero.ArenaRoleItem> _rivalItems = new List<hero.ArenaRoleItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"rivalItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<hero.ArenaRoleItem> rivalItems
        {
            get { return _rivalItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
