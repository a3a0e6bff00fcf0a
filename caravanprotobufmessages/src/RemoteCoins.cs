/*
 * Defines the RemoteCoins message for protobuf-net; it declares no members, so fields read from
 * the wire go to the extension object instead.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"RemoteCoins")]
	public class RemoteCoins : global::ProtoBuf.IExtensible
	{
		
		public RemoteCoins() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
