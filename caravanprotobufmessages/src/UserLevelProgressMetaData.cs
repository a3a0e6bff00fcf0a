/*
 * Records one level result as three required ints for protobuf-net: level number, score and stars.
 * SyncFullMessage, SyncFullResponseMessage and SyncLevelMessage carry lists of it.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="UserLevelProgressMetaData")]
	public class UserLevelProgressMetaData : IExtensible
	{
		private int _levelNo;

		[ProtoMember(1, IsRequired = true, Name="levelNo", DataFormat = DataFormat.TwosComplement)]
		public int levelNo
		{
			get { return _levelNo; }
			set { _levelNo = value; }
		}

		/// <summary>
		/// Varint encoded, so a score of 1000 takes two bytes and a negative score takes ten.
		/// </summary>
		private int _score;

		[ProtoMember(2, IsRequired = true, Name="score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _stars;

		[ProtoMember(3, IsRequired = true, Name="stars", DataFormat = DataFormat.TwosComplement)]
		public int stars
		{
			get { return _stars; }
			set { _stars = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
