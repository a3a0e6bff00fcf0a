/*
 * Declares the StMemberInfo message for protobuf-net with no fields, leaving every field read from
 * the wire to its lazily made extension object.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"StMemberInfo")]
	public class StMemberInfo : global::ProtoBuf.IExtensible
	{
		
		public StMemberInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
