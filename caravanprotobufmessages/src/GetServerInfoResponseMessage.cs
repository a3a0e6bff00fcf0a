/*
 * Empty protobuf message whose serialized body is blank unless unmatched fields from an earlier
 * deserialization were kept in its extension store.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetServerInfoResponseMessage")]
	public class GetServerInfoResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetServerInfoResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
