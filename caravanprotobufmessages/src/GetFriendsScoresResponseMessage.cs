/*
 * Protobuf contract with no fields of its own, so it encodes as an empty message; unknown fields
 * survive a read-write round trip through the extension store.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetFriendsScoresResponseMessage")]
	public class GetFriendsScoresResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetFriendsScoresResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
