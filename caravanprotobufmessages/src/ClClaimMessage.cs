/*
 * Request message with one required integer ClId in field 1, always written by protobuf-net as a
 * varint.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClClaimMessage")]
	public class ClClaimMessage : global::ProtoBuf.IExtensible
	{
		
		public ClClaimMessage() {}
		
		private int _ClId;
		[ProtoMember(1, IsRequired = true, Name=@"ClId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ClId
		{
			get { return _ClId; }
			set { _ClId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the lazily created store for unrecognised fields; with createIfMissing false it
		/// can return null when nothing was kept.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
