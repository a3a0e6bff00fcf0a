/*
 * Status reply whose only required field is the ClStatusType status. ClId, duration, leaderboard,
 * levels and rewards are optional, and each is omitted on write when it equals its default of 0,
 * null or the empty string. A reader gets those same defaults for any field missing from the data,
 * so none of the five optional values can tell "unset" apart from "set to the default".
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClStatusResponseMessage")]
	public class ClStatusResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ClStatusResponseMessage() {}
		/// <summary>
		/// Each initializer below mirrors its DefaultValue attribute; if one differed, a missing
		/// field would deserialize to the initializer while writing would still skip the
		/// DefaultValue.
		/// </summary>
		private int _ClId = (int)0;
		private long _duration = (long)0;
		private ClLeaderboard _leaderboard = default(ClLeaderboard);
		/// <summary>
		/// levels and rewards are opaque strings here; nothing in this class parses them.
		/// </summary>
		private string _levels = "";
		private string _rewards = "";
		private ClStatusType _status;
		[ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ClStatusType status
		{
			get { return _status; }
			set { _status = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"ClId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int ClId
		{
			get { return _ClId; }
			set { _ClId = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((long)0)]
		public long duration
		{
			get { return _duration; }
			set { _duration = value; }
		}
		[ProtoMember(4, IsRequired = false, Name=@"leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ClLeaderboard leaderboard
		{
			get { return _leaderboard; }
			set { _leaderboard = value; }
		}
		[ProtoMember(5, IsRequired = false, Name=@"levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string levels
		{
			get { return _levels; }
			set { _levels = value; }
		}
		[ProtoMember(6, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string rewards
		{
			get { return _rewards; }
			set { _rewards = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
