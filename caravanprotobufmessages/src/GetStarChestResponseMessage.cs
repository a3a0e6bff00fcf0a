/*
 * No declared members, so it writes nothing of its own; the extension object retains unknown
 * fields so they are sent again.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetStarChestResponseMessage")]
	public class GetStarChestResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetStarChestResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
