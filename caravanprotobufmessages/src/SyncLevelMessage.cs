/*
 * Carries a list of UserLevelProgressMetaData entries as repeated field 1 of a protobuf-net
 * message.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncLevelMessage")]
	public class SyncLevelMessage : IExtensible
	{
		/// <summary>
		/// Filled in place on read. Each entry is written as its own field 1 record, and an empty
		/// list writes none.
		/// </summary>
		private readonly List<UserLevelProgressMetaData> _progress = new List<UserLevelProgressMetaData>();

		[ProtoMember(1, Name="progress", DataFormat = DataFormat.Default)]
		public List<UserLevelProgressMetaData> progress
		{
			get { return _progress; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
