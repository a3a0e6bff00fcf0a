/*
 * Reply with two required integers, success in field 1 and dailyBonus in field 2, both always
 * written even when 0.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"DailyClaimResponseMessage")]
	public class DailyClaimResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public DailyClaimResponseMessage() {}
		
		private int _success;
		[ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		/// <summary>
		/// Both fields are written regardless of each other's value; this class sets no link
		/// between success and dailyBonus.
		/// </summary>
		private int _dailyBonus;
		[ProtoMember(2, IsRequired = true, Name=@"dailyBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dailyBonus
		{
			get { return _dailyBonus; }
			set { _dailyBonus = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
