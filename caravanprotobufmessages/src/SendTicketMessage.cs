/*
 * Declares SendTicketMessage for protobuf-net with no fields of its own, so decoding keeps each
 * field it reads in the extension object instead.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"SendTicketMessage")]
	public class SendTicketMessage : global::ProtoBuf.IExtensible
	{
		
		public SendTicketMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
