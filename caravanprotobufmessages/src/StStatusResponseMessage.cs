/*
 * Holds a protobuf-net response with an int status, a long group id, an int rank and a list of
 * StMemberInfo entries, each bound to a fixed field number. The three scalars are required, so
 * they are written even when 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="StStatusResponseMessage")]
	public class StStatusResponseMessage : IExtensible
	{
		private int _status;
		private long _groupId;
		private int _rank;
		/// <summary>
		/// Readonly with no setter, so protobuf-net appends decoded entries to this same list
		/// instance. An empty list writes nothing for field 4.
		/// </summary>
		private readonly List<StMemberInfo> _members = new List<StMemberInfo>();

		[ProtoMember(1, IsRequired = true, Name="status", DataFormat = DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="groupId", DataFormat = DataFormat.TwosComplement)]
		public long groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}

		[ProtoMember(3, IsRequired = true, Name="rank", DataFormat = DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		[ProtoMember(4, Name="members", DataFormat = DataFormat.Default)]
		public List<StMemberInfo> members
		{
			get { return _members; }
		}

		/// <summary>
		/// Holds fields the contract does not know, met while reading, so they are written back
		/// out. When createIfMissing is false, this returns the stored value, which may be null.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
