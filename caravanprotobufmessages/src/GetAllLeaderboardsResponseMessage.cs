/*
 * Protobuf contract without declared fields; it encodes as zero bytes unless its extension object
 * holds fields carried over from an earlier read.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetAllLeaderboardsResponseMessage")]
	public class GetAllLeaderboardsResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetAllLeaderboardsResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
