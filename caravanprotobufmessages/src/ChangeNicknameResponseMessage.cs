/*
 * Reply carrying one integer error field, which protobuf-net writes as field 1 on every
 * serialization because it is marked required.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ChangeNicknameResponseMessage")]
	public class ChangeNicknameResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ChangeNicknameResponseMessage() {}
		
		private int _error;
		/// <summary>
		/// TwosComplement encodes the int as a plain varint, so 0 takes one byte while any negative
		/// value takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error
		{
			get { return _error; }
			set { _error = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
