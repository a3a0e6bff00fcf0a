/*
 * Answers with an int success value and a long event id, both required protobuf-net fields written
 * on every serialization.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TcClaimResponseMessage")]
	public class TcClaimResponseMessage : IExtensible
	{
		/// <summary>
		/// success is field 1 here but field 2 in SyncStarChestResponseMessage; protobuf readers
		/// match by number, not by name.
		/// </summary>
		private int _success;

		[ProtoMember(1, IsRequired = true, Name="success", DataFormat = DataFormat.TwosComplement)]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}

		private long _eventId;

		[ProtoMember(2, IsRequired = true, Name="eventId", DataFormat = DataFormat.TwosComplement)]
		public long eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
