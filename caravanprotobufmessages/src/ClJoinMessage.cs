/*
 * Join request with a required integer ClId and an optional nickname; protobuf-net omits the
 * nickname while it is empty and restores it as empty when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClJoinMessage")]
	public class ClJoinMessage : global::ProtoBuf.IExtensible
	{
		
		public ClJoinMessage() {}
		/// <summary>
		/// Initialized to "" to match DefaultValue, so a message read without field 2 yields an
		/// empty string rather than null.
		/// </summary>
		private string _nickname = "";
		private int _ClId;
		[ProtoMember(1, IsRequired = true, Name=@"ClId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ClId
		{
			get { return _ClId; }
			set { _ClId = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
