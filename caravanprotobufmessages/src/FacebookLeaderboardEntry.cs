/*
 * Field-free protobuf contract whose only state is the extension object, which keeps unrecognized
 * fields so that re-serializing loses none of them.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"FacebookLeaderboardEntry")]
	public class FacebookLeaderboardEntry : global::ProtoBuf.IExtensible
	{
		
		public FacebookLeaderboardEntry() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
