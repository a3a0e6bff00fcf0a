/*
 * Fieldless message contract that encodes as empty; unknown fields read into it are kept by the
 * extension object and written again.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"LoginResponseMessage")]
	public class LoginResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public LoginResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
