/*
 * Leaderboard for one group: a required groupId plus a list of ClMember entries, each serialized
 * in list order as its own field-2 submessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClLeaderboard")]
	public class ClLeaderboard : global::ProtoBuf.IExtensible
	{
		
		public ClLeaderboard() {}
		
		private int _groupId;
		[ProtoMember(1, IsRequired = true, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		/// <summary>
		/// Readonly with no setter, so protobuf-net fills this existing list while reading, and an
		/// empty list writes no field 2 at all.
		/// </summary>
		private readonly List<ClMember> _members = new List<ClMember>();
		[ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClMember> members
		{
			get { return _members; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
