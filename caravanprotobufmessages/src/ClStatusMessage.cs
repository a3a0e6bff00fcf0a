/*
 * Status query carrying a required maxLevel and an optional groupId that protobuf-net omits when
 * it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClStatusMessage")]
	public class ClStatusMessage : global::ProtoBuf.IExtensible
	{
		
		public ClStatusMessage() {}
		/// <summary>
		/// Kept at 0 to match DefaultValue, so a sender that sets groupId to 0 produces the same
		/// bytes as one that never sets it.
		/// </summary>
		private int _groupId = (int)0;
		private int _maxLevel;
		[ProtoMember(1, IsRequired = true, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
