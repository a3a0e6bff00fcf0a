/*
 * Defines TeamMemberInfo for protobuf-net without declared fields, so data decoded into it is kept
 * in its extension object, made when createIfMissing is true.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"TeamMemberInfo")]
	public class TeamMemberInfo : global::ProtoBuf.IExtensible
	{
		
		public TeamMemberInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
