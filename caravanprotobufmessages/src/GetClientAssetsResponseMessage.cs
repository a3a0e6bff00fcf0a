/*
 * Empty message contract: nothing is declared, so every field in incoming data is unknown to it
 * and is kept in the extension object.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetClientAssetsResponseMessage")]
	public class GetClientAssetsResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetClientAssetsResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
