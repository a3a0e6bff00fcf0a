/*
 * Wraps FriendScore entries as repeated field 1, each written as its own nested message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	/// <summary>
	/// The highest level of each asked friend that the server knows.
	/// </summary>
	[Serializable, ProtoContract(Name=@"FriendsLatestLevelsResponseMessage")]
	public class FriendsLatestLevelsResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public FriendsLatestLevelsResponseMessage() {}
		
		/// <summary>
		/// Getter-only list that is filled in place on reading; entries keep their wire order, and
		/// an empty list writes no field 1 bytes at all.
		/// </summary>
		private readonly List<FriendScore> _latestLevels = new List<FriendScore>();
		[ProtoMember(1, Name=@"latestLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FriendScore> latestLevels
		{
			get { return _latestLevels; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
