/*
 * Pairs a Facebook id with an integer score as a protobuf message; it is the element type of the
 * latest-levels response list.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	/// <summary>
	/// One friend's level: both fields are required.
	/// </summary>
	[Serializable, ProtoContract(Name=@"FriendScore")]
	public class FriendScore : global::ProtoBuf.IExtensible
	{
		
		public FriendScore() {}
		
		private string _facebookId;
		/// <summary>
		/// Required, so protobuf-net writes it as field 1 every time the message is serialized.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string facebookId
		{
			get { return _facebookId; }
			set { _facebookId = value; }
		}
		
		private int _score;
		/// <summary>
		/// Plain varint encoding: a score of 0 is still written because the field is required, and
		/// a negative score takes ten bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
