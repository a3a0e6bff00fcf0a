/*
 * Reply wrapping one ClLeaderboard, sent as a nested, length-prefixed protobuf message in field 1.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClGetLeaderboardResponseMessage")]
	public class ClGetLeaderboardResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ClGetLeaderboardResponseMessage() {}
		
		/// <summary>
		/// Starts as null; an instance appears only when a caller assigns one or deserialization
		/// reads field 1.
		/// </summary>
		private ClLeaderboard _leaderboard;
		[ProtoMember(1, IsRequired = true, Name=@"leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ClLeaderboard leaderboard
		{
			get { return _leaderboard; }
			set { _leaderboard = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
