/*
 * Answers a status request with four required ints, a required TeamInfo and two repeated lists,
 * one of TeamMemberInfo and one of TcMemberInfo entries. The scalars and teamInfo are written on
 * every serialization. Each list writes one field record per element and nothing when empty.
 * Decoding appends to the existing lists rather than replacing them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TcStatusResponseMessage")]
	public class TcStatusResponseMessage : IExtensible
	{
		private int _status;

		[ProtoMember(1, IsRequired = true, Name="status", DataFormat = DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private int _eventId;

		[ProtoMember(2, IsRequired = true, Name="eventId", DataFormat = DataFormat.TwosComplement)]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}

		private int _progress;

		[ProtoMember(3, IsRequired = true, Name="progress", DataFormat = DataFormat.TwosComplement)]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		private int _target;

		[ProtoMember(4, IsRequired = true, Name="target", DataFormat = DataFormat.TwosComplement)]
		public int target
		{
			get { return _target; }
			set { _target = value; }
		}

		/// <summary>
		/// Starts null and has no declared default, unlike the optional object members in the Sync
		/// messages.
		/// </summary>
		private TeamInfo _teamInfo;

		[ProtoMember(5, IsRequired = true, Name="teamInfo", DataFormat = DataFormat.Default)]
		public TeamInfo teamInfo
		{
			get { return _teamInfo; }
			set { _teamInfo = value; }
		}

		/// <summary>
		/// Fields 6 and 7 are separate repeated fields, so each list keeps its own element type and
		/// order on the wire.
		/// </summary>
		private readonly List<TeamMemberInfo> _teamMembers = new List<TeamMemberInfo>();

		[ProtoMember(6, Name="teamMembers", DataFormat = DataFormat.Default)]
		public List<TeamMemberInfo> teamMembers
		{
			get { return _teamMembers; }
		}

		private readonly List<TcMemberInfo> _chestMembers = new List<TcMemberInfo>();

		[ProtoMember(7, Name="chestMembers", DataFormat = DataFormat.Default)]
		public List<TcMemberInfo> chestMembers
		{
			get { return _chestMembers; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
