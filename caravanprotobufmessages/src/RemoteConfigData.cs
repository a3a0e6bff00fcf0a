/*
 * Maps the RemoteConfigData message with protobuf-net but names no fields, so incoming data lands
 * in the extension object, which is created only on request.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"RemoteConfigData")]
	public class RemoteConfigData : global::ProtoBuf.IExtensible
	{
		
		public RemoteConfigData() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
