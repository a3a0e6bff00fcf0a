/*
 * Reports two optional numbers, an int unlimited-life value and a long server time, as
 * protobuf-net fields 1 and 2.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="SyncInventoryResponseMessage")]
	public class SyncInventoryResponseMessage : IExtensible
	{
		/// <summary>
		/// Both members default to 0 and are left out of the output when 0. A message with both at
		/// 0 therefore encodes to no fields, apart from any retained unknown ones.
		/// </summary>
		private int _unlimitedLife = default(int);

		[ProtoMember(1, IsRequired = false, Name="unlimitedLife", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unlimitedLife
		{
			get { return _unlimitedLife; }
			set { _unlimitedLife = value; }
		}

		private long _serverTime = default(long);

		[ProtoMember(2, IsRequired = false, Name="serverTime", DataFormat = DataFormat.TwosComplement)]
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
