/*
 * Declares PlayersLeaderboardEntry as a protobuf-net contract with no fields of its own, so any
 * decoded fields are kept in its lazily created extension object.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"PlayersLeaderboardEntry")]
	public class PlayersLeaderboardEntry : global::ProtoBuf.IExtensible
	{
		
		public PlayersLeaderboardEntry() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
