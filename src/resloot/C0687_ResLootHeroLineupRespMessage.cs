/*
 * Response message holding only an integer list named lineup under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0687_ResLootHeroLineupRespMessage")]
    public class C0687_ResLootHeroLineupRespMessage : IExtensible
    {
        /// <summary>
        /// Each integer is written as a varint with its own tag; under TwosComplement a negative
        /// value therefore takes ten bytes.
        /// </summary>
        private readonly List<int> _lineup = new List<int>();
        [ProtoMember(1, Name="lineup", DataFormat=DataFormat.TwosComplement)]
        public List<int> lineup
        {
            get { return this._lineup; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
