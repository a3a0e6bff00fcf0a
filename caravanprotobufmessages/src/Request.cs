/*
 * Defines an empty protobuf-net Request message whose wire fields are all kept in the extension
 * object, which is created when first asked for.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"Request")]
	public class Request : global::ProtoBuf.IExtensible
	{
		
		public Request() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
