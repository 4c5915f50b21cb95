/*
 * Carries a single optional int, sceneId, at tag 1. Because 0 matches the declared default it is
 * never written, so a receiver reads 0 both for an explicit 0 and for a message with no field at
 * all.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace scene
{
    [ProtoContract(Name=@"C1358_SceneSwitchNotifyMessage")]
    [global::System.Serializable]
    public partial class C1358_SceneSwitchNotifyMessage : IExtensible
    {
        public C1358_SceneSwitchNotifyMessage() {}

        private int _sceneId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sceneId
        {
            get { return _sceneId; }
            set { _sceneId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
