/*
 * Maps StStatusMessage as an empty protobuf-net contract whose received fields are all stored in
 * the extension object, which is created on request.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"StStatusMessage")]
	public class StStatusMessage : global::ProtoBuf.IExtensible
	{
		
		public StStatusMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
