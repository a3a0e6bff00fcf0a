/*
 * Reply returning one ClLeaderboard as a required nested message in field 1, null until assigned
 * or read.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClSyncLevelResponseMessage")]
	public class ClSyncLevelResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ClSyncLevelResponseMessage() {}
		
		private ClLeaderboard _leaderboard;
		/// <summary>
		/// The default format length-prefixes the nested ClLeaderboard, whose own groupId and
		/// members follow inside that block.
		/// </summary>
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
