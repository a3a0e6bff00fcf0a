/*
 * Carries no declared fields, so its serialized form is empty except for unknown fields preserved
 * in the extension object from a previous read.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetFacebookLeaderboardResponseMessage")]
	public class GetFacebookLeaderboardResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetFacebookLeaderboardResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
