/*
 * Registers StClaimResponseMessage as a protobuf-net message with no declared members, so decoded
 * fields are kept in the extension object that GetExtensionObject returns.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"StClaimResponseMessage")]
	public class StClaimResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public StClaimResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
