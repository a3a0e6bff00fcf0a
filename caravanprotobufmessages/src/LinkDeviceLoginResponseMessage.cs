/*
 * Empty protobuf contract whose only state is the extension object, created on demand to hold
 * fields read from the wire.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"LinkDeviceLoginResponseMessage")]
	public class LinkDeviceLoginResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public LinkDeviceLoginResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
