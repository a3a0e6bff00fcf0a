/*
 * Returns a long time, an int success value and a long available time as three required
 * protobuf-net fields, so all three are written even when 0.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncStarChestResponseMessage")]
	public class SyncStarChestResponseMessage : IExtensible
	{
		private long _time;

		[ProtoMember(1, IsRequired = true, Name="time", DataFormat = DataFormat.TwosComplement)]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}

		private int _success;

		/// <summary>
		/// Encoded as a plain varint. A success of 1 takes one byte, while any negative value takes
		/// ten, since the int is sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="success", DataFormat = DataFormat.TwosComplement)]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}

		private long _availableTime;

		[ProtoMember(3, IsRequired = true, Name="availableTime", DataFormat = DataFormat.TwosComplement)]
		public long availableTime
		{
			get { return _availableTime; }
			set { _availableTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
