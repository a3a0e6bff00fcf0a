/*
 * Empty protobuf contract; fields it doesn't declare are held by the extension object and are
 * emitted again when it is serialized.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"PingResponseMessage")]
	public class PingResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public PingResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
