/*
 * Request carrying one required nickname string as protobuf field 1, encoded as length-prefixed
 * UTF-8.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"CreateSocialUserMessage")]
	public class CreateSocialUserMessage : global::ProtoBuf.IExtensible
	{
		
		public CreateSocialUserMessage() {}
		
		/// <summary>
		/// No initializer, so the nickname is null until a caller sets it or deserialization reads
		/// field 1.
		/// </summary>
		private string _nickname;
		[ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
