/*
 * No fields declared, so the message body is empty apart from unrecognized fields preserved in the
 * extension store across a round trip.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"MarkStarChestResponseMessage")]
	public class MarkStarChestResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public MarkStarChestResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
