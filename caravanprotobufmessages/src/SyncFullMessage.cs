/*
 * Carries level progress entries and, optionally, an inventory and a chest snapshot in one
 * protobuf-net message. Both single members start as null and are optional, so nothing is written
 * for them while they are null. A sender can fill only the parts it has.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncFullMessage")]
	public class SyncFullMessage : IExtensible
	{
		/// <summary>
		/// Getter-only list: deserialization adds entries to this instance. Each element becomes
		/// its own field 1 record, and an empty list writes none.
		/// </summary>
		private readonly List<UserLevelProgressMetaData> _levelProgress = new List<UserLevelProgressMetaData>();

		[ProtoMember(1, Name="levelProgress", DataFormat = DataFormat.Default)]
		public List<UserLevelProgressMetaData> levelProgress
		{
			get { return _levelProgress; }
		}

		private InventoryMetaData _inventory = null;

		[ProtoMember(2, IsRequired = false, Name="inventory", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public InventoryMetaData inventory
		{
			get { return _inventory; }
			set { _inventory = value; }
		}


		private ChestMetaData _chests = null;

		[ProtoMember(3, IsRequired = false, Name="chests", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ChestMetaData chests
		{
			get { return _chests; }
			set { _chests = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
