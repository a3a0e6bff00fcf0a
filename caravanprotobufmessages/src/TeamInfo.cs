/*
 * Describes a team as ten required protobuf-net fields. Six are ints (id, manager, help count,
 * help week, count and level), three are strings (name, badge and description), and one is a bool
 * for the closed state. Every field is written on each serialization, so a reader receives all
 * ten, zeros and false included.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TeamInfo")]
	public class TeamInfo : IExtensible
	{
		private int _id;

		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _manager;

		[ProtoMember(2, IsRequired = true, Name="manager", DataFormat = DataFormat.TwosComplement)]
		public int manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

		private int _helpCount;

		[ProtoMember(3, IsRequired = true, Name="helpCount", DataFormat = DataFormat.TwosComplement)]
		public int helpCount
		{
			get { return _helpCount; }
			set { _helpCount = value; }
		}

		private int _helpWeek;

		[ProtoMember(4, IsRequired = true, Name="helpWeek", DataFormat = DataFormat.TwosComplement)]
		public int helpWeek
		{
			get { return _helpWeek; }
			set { _helpWeek = value; }
		}

		/// <summary>
		/// Strings are written length-prefixed in UTF-8. A three-character ASCII name takes 5
		/// bytes: one tag byte, one length byte and three data bytes.
		/// </summary>
		private string _name;

		[ProtoMember(5, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _count;

		[ProtoMember(6, IsRequired = true, Name="count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}

		private string _badge;

		[ProtoMember(7, IsRequired = true, Name="badge", DataFormat = DataFormat.Default)]
		public string badge
		{
			get { return _badge; }
			set { _badge = value; }
		}

		private string _description;

		[ProtoMember(8, IsRequired = true, Name="description", DataFormat = DataFormat.Default)]
		public string description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// DataFormat.Default encodes a bool as a one-byte varint of 0 or 1 after its tag.
		/// </summary>
		private bool _isClosed;

		[ProtoMember(9, IsRequired = true, Name="isClosed", DataFormat = DataFormat.Default)]
		public bool isClosed
		{
			get { return _isClosed; }
			set { _isClosed = value; }
		}

		/// <summary>
		/// Field 10 still uses a one-byte tag, since field numbers up to 15 fit in one tag byte.
		/// </summary>
		private int _level;

		[ProtoMember(10, IsRequired = true, Name="level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
