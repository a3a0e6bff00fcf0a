/*
 * Request carrying a single required long duration in field 1, encoded as a 64-bit varint.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"DailyClaimMessage")]
	public class DailyClaimMessage : global::ProtoBuf.IExtensible
	{
		
		public DailyClaimMessage() {}
		
		private long _duration;
		/// <summary>
		/// Any long value serializes, but negative values take ten bytes as TwosComplement varints.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long duration
		{
			get { return _duration; }
			set { _duration = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
