/*
 * Protobuf contract without members, encoding to an empty message unless the extension object
 * carries fields preserved from a previously read payload.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetTeamLeaderboardResponseMessage")]
	public class GetTeamLeaderboardResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetTeamLeaderboardResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
