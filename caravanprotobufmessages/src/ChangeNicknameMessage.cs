/*
 * Wire message holding one nickname string as protobuf field 1, serialized by protobuf-net through
 * its public property.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ChangeNicknameMessage")]
	public class ChangeNicknameMessage : global::ProtoBuf.IExtensible
	{
		
		public ChangeNicknameMessage() {}
		
		private string _nickname;
		/// <summary>
		/// IsRequired makes protobuf-net write field 1 even when it equals its default, so the
		/// receiver always sees the tag.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields read from the wire are stored here, created lazily when createIfMissing
		/// is true, so they are written back out unchanged.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
