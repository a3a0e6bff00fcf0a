/*
 * Declares no members, so every field read is unknown to it and goes to the lazily created
 * extension store.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"LoginMessage")]
	public class LoginMessage : global::ProtoBuf.IExtensible
	{
		
		public LoginMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
