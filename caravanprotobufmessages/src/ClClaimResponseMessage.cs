/*
 * Reply with one required int named success in field 1; as an int rather than a bool, it can carry
 * any integer value.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClClaimResponseMessage")]
	public class ClClaimResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ClClaimResponseMessage() {}
		
		private int _success;
		/// <summary>
		/// Being required, the field is written even when it is 0, so every serialized reply
		/// carries tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
