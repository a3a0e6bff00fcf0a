/*
 * Holds one optional toonChest integer as protobuf field 1, which reads back as 0 when the field
 * is absent from the data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ChestMetaData")]
	public class ChestMetaData : global::ProtoBuf.IExtensible
	{
		
		public ChestMetaData() {}
		
		/// <summary>
		/// The initializer must match DefaultValue: protobuf-net skips writing 0, and on reading,
		/// an absent field leaves this initial value in place.
		/// </summary>
		private int _toonChest = (int)0;
		[ProtoMember(1, IsRequired = false, Name=@"toonChest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int toonChest
		{
			get { return _toonChest; }
			set { _toonChest = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
