/*
 * Describes one list entry: a long id plus int progress and claimed values, all required
 * protobuf-net fields. TcStatusResponseMessage holds these in its chestMembers list.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TcMemberInfo")]
	public class TcMemberInfo : IExtensible
	{
		private long _id;

		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _progress;

		[ProtoMember(2, IsRequired = true, Name="progress", DataFormat = DataFormat.TwosComplement)]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		/// <summary>
		/// claimed is an int, not a bool, so values other than 0 and 1 pass through the wire
		/// unchanged.
		/// </summary>
		private int _claimed;

		[ProtoMember(3, IsRequired = true, Name="claimed", DataFormat = DataFormat.TwosComplement)]
		public int claimed
		{
			get { return _claimed; }
			set { _claimed = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
