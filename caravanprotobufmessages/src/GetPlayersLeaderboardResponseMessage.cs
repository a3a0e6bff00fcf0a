/*
 * Field-free contract; protobuf-net uses the lazily allocated extension object to keep any fields
 * it reads but can't match, and writes them back out.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetPlayersLeaderboardResponseMessage")]
	public class GetPlayersLeaderboardResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetPlayersLeaderboardResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
