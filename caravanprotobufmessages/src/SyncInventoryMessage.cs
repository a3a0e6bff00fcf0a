/*
 * Sends an optional InventoryMetaData as field 1 of a protobuf-net message. While it is null
 * nothing is written, and reading a message without field 1 leaves it null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncInventoryMessage")]
	public class SyncInventoryMessage : IExtensible
	{
		private InventoryMetaData _inventory = null;

		[ProtoMember(1, IsRequired = false, Name="inventory", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public InventoryMetaData inventory
		{
			get { return _inventory; }
			set { _inventory = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
