/*
 * Reply with one required integer error in field 1, written on every serialization even when it is
 * 0.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"CreateSocialUserResponseMessage")]
	public class CreateSocialUserResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public CreateSocialUserResponseMessage() {}
		
		private int _error;
		[ProtoMember(1, IsRequired = true, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error
		{
			get { return _error; }
			set { _error = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unknown fields so that a reply from a newer schema can be re-serialized without
		/// losing them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
