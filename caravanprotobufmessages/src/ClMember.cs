/*
 * One leaderboard entry: a string id, a nickname, an integer score and a long enterDate. All four
 * are required fields, so each is written on every serialization, in field order 1 to 4.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClMember")]
	public class ClMember : global::ProtoBuf.IExtensible
	{
		
		public ClMember() {}
		
		private string _id;
		/// <summary>
		/// The id travels as a string here, whereas ClUserScoresMessage lists ids as long values.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private string _nickname;
		[ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		
		private int _score;
		[ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		
		private long _enterDate;
		/// <summary>
		/// Stored as a 64-bit varint; a negative value would take ten bytes on the wire.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name=@"enterDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long enterDate
		{
			get { return _enterDate; }
			set { _enterDate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
