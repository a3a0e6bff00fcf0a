/*
 * Names an event and a team, both as longs, in a protobuf-net message. Both fields are required
 * and written even when 0.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TcClaimMessage")]
	public class TcClaimMessage : IExtensible
	{
		/// <summary>
		/// TwosComplement encodes as a plain varint, so an id of 300 takes two bytes and a negative
		/// id ten.
		/// </summary>
		private long _eventId;

		[ProtoMember(1, IsRequired = true, Name="eventId", DataFormat = DataFormat.TwosComplement)]
		public long eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}

		private long _teamId;

		[ProtoMember(2, IsRequired = true, Name="teamId", DataFormat = DataFormat.TwosComplement)]
		public long teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
