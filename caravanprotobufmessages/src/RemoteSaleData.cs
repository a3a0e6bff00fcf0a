/*
 * Declares the RemoteSaleData contract for protobuf-net with no members, so every field it
 * receives is stored in the extension object instead.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"RemoteSaleData")]
	public class RemoteSaleData : global::ProtoBuf.IExtensible
	{
		
		public RemoteSaleData() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
