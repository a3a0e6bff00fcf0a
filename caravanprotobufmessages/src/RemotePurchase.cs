/*
 * Registers RemotePurchase as a protobuf-net message without declared fields; anything decoded for
 * it is held in the extension object it exposes.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"RemotePurchase")]
	public class RemotePurchase : global::ProtoBuf.IExtensible
	{
		
		public RemotePurchase() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
