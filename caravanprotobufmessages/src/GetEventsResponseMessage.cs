/*
 * Declares no members besides the extension hook; protobuf-net stores fields it can't map there
 * and emits them again when writing.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"GetEventsResponseMessage")]
	public class GetEventsResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public GetEventsResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
