/*
 * Declares the Response contract for protobuf-net with no fields, so fields in a decoded response
 * survive only in its extension object.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"Response")]
	public class Response : global::ProtoBuf.IExtensible
	{
		
		public Response() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
