/*
 * Join reply with a required ClJoinStatusType status and an optional ClLeaderboard; the
 * leaderboard is written only when non-null and stays null when field 2 is missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClJoinResponseMessage")]
	public class ClJoinResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ClJoinResponseMessage() {}
		/// <summary>
		/// default(ClLeaderboard) is null, matching DefaultValue(null), so readers must check for
		/// null before using the leaderboard.
		/// </summary>
		private ClLeaderboard _leaderboard = default(ClLeaderboard);
		private ClJoinStatusType _status;
		[ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ClJoinStatusType status
		{
			get { return _status; }
			set { _status = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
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
