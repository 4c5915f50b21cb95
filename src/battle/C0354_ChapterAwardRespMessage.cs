/*
 * Reply to the chapter award request: a result code, an info string and an optional nested award
 * item, serialized by protobuf-net under tags 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0354_ChapterAwardRespMessage")]
public class C0354_ChapterAwardRespMessage : IExtensible
{
	private int _result = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
	public int result
	{
		get { return _result; }
		set { _result = value; }
	}
	private string _info = string.Empty;
	[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string info
	{
		get { return _info; }
		set { _info = value; }
	}
	/// <summary>
	/// Starts null, and while it is null tag 3 is skipped on write, so readers must check for null
	/// before use.
	/// </summary>
	private ChapterAwardItem _chapterAwardItem = default(ChapterAwardItem);
	[DefaultValue(null)]
	[ProtoMember(3, IsRequired = false, Name=@"chapterAwardItem", DataFormat = DataFormat.Default)]
	public ChapterAwardItem chapterAwardItem
	{
		get { return _chapterAwardItem; }
		set { _chapterAwardItem = value; }
	}
	/// <summary>
	/// Keeps fields with tags this class does not declare, so they survive a read-then-write round
	/// trip.
	/// </summary>
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
