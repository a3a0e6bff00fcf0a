/*
 * Empty protobuf contract with no fields of its own; any fields read that it doesn't declare go to
 * the extension object and are written back out.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"AutoLoginIdMessage")]
	public class AutoLoginIdMessage : global::ProtoBuf.IExtensible
	{
		
		public AutoLoginIdMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
