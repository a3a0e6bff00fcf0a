/*
 * Maps SendLogFileMessage as a protobuf-net contract without members; fields it receives are
 * stored in the extension object, which is built on demand when createIfMissing is true.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"SendLogFileMessage")]
	public class SendLogFileMessage : global::ProtoBuf.IExtensible
	{
		
		public SendLogFileMessage() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
