/*
 * Empty request contract; fields it doesn't declare are retained by the extension object and
 * reappear when it is serialized.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetTeamInfoMessage")]
	public class GetTeamInfoMessage : global::ProtoBuf.IExtensible
	{
		
		public GetTeamInfoMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
