/*
 * Defines the StClaimMessage contract for protobuf-net without fields; whatever it receives is
 * held in its extension object, which is created only when requested.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"StClaimMessage")]
	public class StClaimMessage : global::ProtoBuf.IExtensible
	{
		
		public StClaimMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
