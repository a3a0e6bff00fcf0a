/*
 * Wraps one ChestMetaData as field 1 of a protobuf-net message. IsRequired makes the serializer
 * emit that field on every write.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncChestMessage")]
	public class SyncChestMessage : IExtensible
	{
		private ChestMetaData _chests;

		[ProtoMember(1, IsRequired = true, Name="chests", DataFormat = DataFormat.Default)]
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
