/*
 * Returns level progress, a required inventory, and optional chests, star chest time, inventory
 * delta and server time in one protobuf-net message. The optional numbers default to 0 and the
 * optional objects to null. Members equal to those defaults are not written, so a reader cannot
 * tell a sent 0 from an absent field.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncFullResponseMessage")]
	public class SyncFullResponseMessage : IExtensible
	{
		private readonly List<UserLevelProgressMetaData> _levelProgress = new List<UserLevelProgressMetaData>();

		[ProtoMember(1, Name="levelProgress", DataFormat = DataFormat.Default)]
		public List<UserLevelProgressMetaData> levelProgress
		{
			get { return _levelProgress; }
		}

		private InventoryMetaData _inventory;

		/// <summary>
		/// Required, unlike inventory in SyncFullMessage, so protobuf-net emits field 2 on every
		/// serialization.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="inventory", DataFormat = DataFormat.Default)]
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

		/// <summary>
		/// Because the declared default is 0, a time of 0 is omitted. Reading a message without
		/// field 4 leaves the value at 0.
		/// </summary>
		private long _starChestTime = default(long);

		[ProtoMember(4, IsRequired = false, Name="starChestTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long starChestTime
		{
			get { return _starChestTime; }
			set { _starChestTime = value; }
		}


		/// <summary>
		/// Shares the InventoryMetaData type with inventory but travels separately as field 5, so
		/// the two never overwrite each other on read.
		/// </summary>
		private InventoryMetaData _deltaInventory = null;

		[ProtoMember(5, IsRequired = false, Name="deltaInventory", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public InventoryMetaData deltaInventory
		{
			get { return _deltaInventory; }
			set { _deltaInventory = value; }
		}

		private long _serverTime = default(long);

		[ProtoMember(6, IsRequired = false, Name="serverTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long serverTime
		{
			get { return _serverTime; }
			set { _serverTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
