/*
 * Empty message contract; unknown fields pass through the extension store, so they survive
 * deserializing and serializing again.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"LifeSentMessage")]
	public class LifeSentMessage : global::ProtoBuf.IExtensible
	{
		
		public LifeSentMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
