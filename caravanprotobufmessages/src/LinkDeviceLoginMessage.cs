/*
 * Protobuf contract with nothing declared; the extension hook keeps unrecognized fields so a round
 * trip through it does not drop them.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"LinkDeviceLoginMessage")]
	public class LinkDeviceLoginMessage : global::ProtoBuf.IExtensible
	{
		
		public LinkDeviceLoginMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
