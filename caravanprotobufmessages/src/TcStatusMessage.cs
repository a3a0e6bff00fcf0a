/*
 * Asks for status by an int event id and a long team id, sent as required protobuf-net fields 1
 * and 2.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TcStatusMessage")]
	public class TcStatusMessage : IExtensible
	{
		/// <summary>
		/// This is an int, while TcClaimMessage carries eventId as a long. Both use varint
		/// encoding, so any value within int range produces the same bytes in either.
		/// </summary>
		private int _eventId;

		[ProtoMember(1, IsRequired = true, Name="eventId", DataFormat = DataFormat.TwosComplement)]
		public int eventId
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
