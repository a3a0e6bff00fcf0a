/*
 * Connect reply with an optional UserMetaData user and an optional integer newFBUser; each is left
 * off the wire at its default, null for user and 0 for newFBUser.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"FacebookConnectResponseMessage")]
	public class FacebookConnectResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public FacebookConnectResponseMessage() {}
		private int _newFBUser = (int)0;
		/// <summary>
		/// Null by default, so readers must handle a reply that carries no user, which is what a
		/// missing field 1 produces.
		/// </summary>
		private UserMetaData _user = default(UserMetaData);
		[ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public UserMetaData user
		{
			get { return _user; }
			set { _user = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"newFBUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int newFBUser
		{
			get { return _newFBUser; }
			set { _newFBUser = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
