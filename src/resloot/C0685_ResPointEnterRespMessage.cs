/*
 * Response message returning an integer result, a text info and a list of common.BuildInfoItem
 * under tags 1 to 3. The list has no setter, so it is filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0685_ResPointEnterRespMessage")]
    public class C0685_ResPointEnterRespMessage : IExtensible
    {
        /// <summary>
        /// Never null; when the payload carries no tag 3 entries the list stays empty, and merging
        /// into a reused instance appends to whatever the list already holds.
        /// </summary>
        private readonly List<common.BuildInfoItem> _buildInfoList = new List<common.BuildInfoItem>();
        private int _result;
        private string _info = string.Empty;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        [ProtoMember(3, Name="buildInfoList", DataFormat=DataFormat.Default)]
        public List<common.BuildInfoItem> buildInfoList
        {
            get { return this._buildInfoList; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
