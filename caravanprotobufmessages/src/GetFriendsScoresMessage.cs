/*
 * Empty protobuf message type; any data decoded into it ends up in the extension object, since it
 * has no members to map to.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetFriendsScoresMessage")]
	public class GetFriendsScoresMessage : global::ProtoBuf.IExtensible
	{
		
		public GetFriendsScoresMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
