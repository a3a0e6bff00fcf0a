/*
 * Declares no fields, so it serializes to an empty body; unknown fields in incoming bytes are held
 * by the lazily created extension store.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"AutoLoginIdResponseMessage")]
	public class AutoLoginIdResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public AutoLoginIdResponseMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
