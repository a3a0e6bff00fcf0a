/*
 * Declares no fields; protobuf-net keeps anything it reads but can't place in the extension store,
 * which is allocated only on demand.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetTeamInfoResponseMessage")]
	public class GetTeamInfoResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetTeamInfoResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
