/*
 * Returns friendList, a repeated field at tag 1 in which each SocialFriendSimpleItem is written as
 * its own length-prefixed entry. An empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0235_SocialFriendSimpleListRespMessage")]
    [global::System.Serializable]
    public partial class C0235_SocialFriendSimpleListRespMessage : IExtensible
    {
        public C0235_SocialFriendSimpleListRespMessage() {}

        /// <summary>
        /// The list is readonly with a get-only property, so the serializer adds decoded entries to
        /// this one instance. Deserializing into an existing object appends entries rather than
        /// replacing them.
        /// </summary>
        private readonly List<SocialFriendSimpleItem> _friendList = new List<SocialFriendSimpleItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"friendList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SocialFriendSimpleItem> friendList
        {
            get { return _friendList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
