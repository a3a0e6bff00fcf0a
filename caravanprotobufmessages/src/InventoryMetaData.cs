/*
 * Field-free protobuf type; all incoming fields are unknown to it and are kept in the extension
 * object for re-serialization.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"InventoryMetaData")]
	public class InventoryMetaData : global::ProtoBuf.IExtensible
	{
		
		public InventoryMetaData() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
