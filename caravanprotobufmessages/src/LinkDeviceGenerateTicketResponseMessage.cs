/*
 * Declares no fields of its own, so its wire form is empty; fields it doesn't recognize are held
 * by the extension object and written back unchanged.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"LinkDeviceGenerateTicketResponseMessage")]
	public class LinkDeviceGenerateTicketResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public LinkDeviceGenerateTicketResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
