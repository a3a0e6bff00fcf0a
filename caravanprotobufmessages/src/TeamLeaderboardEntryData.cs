/*
 * Holds one team leaderboard row for protobuf-net. Id, name, count, badge and score are required,
 * while order is optional with a default of 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="TeamLeaderboardEntryData")]
	public class TeamLeaderboardEntryData : IExtensible
	{
		private int _id;

		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name;

		[ProtoMember(2, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _count;

		[ProtoMember(3, IsRequired = true, Name="count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}

		private string _badge;

		[ProtoMember(4, IsRequired = true, Name="badge", DataFormat = DataFormat.Default)]
		public string badge
		{
			get { return _badge; }
			set { _badge = value; }
		}

		/// <summary>
		/// Required, so a score of 0 is still written, unlike order.
		/// </summary>
		private int _score;

		[ProtoMember(5, IsRequired = true, Name="score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// Because 0 is the declared default, an order of 0 is not written. A reader that finds no
		/// field 6 also gets 0, so a row with order 0 and a row without an order look the same.
		/// </summary>
		private int _order = default(int);

		[ProtoMember(6, IsRequired = false, Name="order", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int order
		{
			get { return _order; }
			set { _order = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
