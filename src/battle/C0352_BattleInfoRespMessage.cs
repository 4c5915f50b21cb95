/*
 * Defines two protobuf-net contracts. ChapterAwardItem pairs a chapterId with a repeated list of
 * integer awardStars. The outer message holds a repeated list of BattleInfoItem, a repeated list
 * of ChapterAwardItem and a resetDareNum integer at tags 1 to 3. Repeated fields are getter-only
 * lists that deserialization appends to, and empty lists write nothing.
 */
namespace battle
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"ChapterAwardItem")]
	public class ChapterAwardItem : IExtensible
	{
		public ChapterAwardItem() {}
		
		private int _chapterId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chapterId
		{
			get { return _chapterId; }
			set { _chapterId = value; }
		}
		/// <summary>
		/// Written unpacked, with one tag 2 varint per value; for example, the values 1 and 3
		/// encode as four bytes.
		/// </summary>
		private readonly List<int> _awardStars = new List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"awardStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> awardStars
		{
			get { return _awardStars; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[Serializable, ProtoContract(Name=@"C0352_BattleInfoRespMessage")]
	public class C0352_BattleInfoRespMessage : IExtensible
	{
		public C0352_BattleInfoRespMessage() {}
		
		/// <summary>
		/// BattleInfoItem is declared alongside the other battle info message in the same
		/// namespace. Each entry becomes its own length-prefixed submessage at tag 1, and the
		/// entries keep the order in which they were added.
		/// </summary>
		private readonly List<BattleInfoItem> _battleInfoList = new List<BattleInfoItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"battleInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleInfoItem> battleInfoList
		{
			get { return _battleInfoList; }
		}

		private readonly List<ChapterAwardItem> _chapterAwardItems = new List<ChapterAwardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"chapterAwardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ChapterAwardItem> chapterAwardItems
		{
			get { return _chapterAwardItems; }
		}

		private int _resetDareNum;
		/// <summary>
		/// A zero value is not written, so a reader sees 0 both when it was sent as zero and when
		/// it was absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resetDareNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resetDareNum
		{
			get { return _resetDareNum; }
			set { _resetDareNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
