/*
 * Declares nothing but the extension hook, so any incoming fields are unknown to it and are held
 * for writing back out.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetInfoResponseMessage")]
	public class GetInfoResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetInfoResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
