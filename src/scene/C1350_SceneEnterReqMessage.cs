/*
 * Request message with no fields; it is sent as an empty payload, and unrecognized tags land in
 * extensionObject.
 */
using System;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="C1350_SceneEnterReqMessage")]
    public class C1350_SceneEnterReqMessage : IExtensible
    {
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
