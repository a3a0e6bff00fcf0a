/*
 * Fieldless protobuf contract; its extension store is created only when protobuf-net asks for it
 * with createIfMissing set, and stays null otherwise.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetFacebookLeaderboardMessage")]
	public class GetFacebookLeaderboardMessage : global::ProtoBuf.IExtensible
	{
		
		public GetFacebookLeaderboardMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
