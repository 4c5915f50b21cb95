/*
 * Request for a chapter award, carrying a chapter id and a star value as protobuf-net fields 1 and
 * 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0354_ChapterAwardReqMessage")]
public class C0354_ChapterAwardReqMessage : IExtensible
{
	/// <summary>
	/// IsRequired is false and DefaultValue is 0, so a value of 0 is not written. The receiver
	/// cannot tell 0 from an absent field.
	/// </summary>
	private int _chapterId = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = DataFormat.TwosComplement)]
	public int chapterId
	{
		get { return _chapterId; }
		set { _chapterId = value; }
	}
	private int _star = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
	public int star
	{
		get { return _star; }
		set { _star = value; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
