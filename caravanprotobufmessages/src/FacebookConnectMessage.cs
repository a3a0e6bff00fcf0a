/*
 * Connect request with a required fbToken string and an optional autoLoginId that defaults to ""
 * and is left off the wire while empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"FacebookConnectMessage")]
	public class FacebookConnectMessage : global::ProtoBuf.IExtensible
	{
		
		public FacebookConnectMessage() {}
		/// <summary>
		/// The initializer matches DefaultValue(""), so a request read without field 2 has an empty
		/// autoLoginId rather than null.
		/// </summary>
		private string _autoLoginId = "";
		private string _fbToken;
		[ProtoMember(1, IsRequired = true, Name=@"fbToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fbToken
		{
			get { return _fbToken; }
			set { _fbToken = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"autoLoginId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string autoLoginId
		{
			get { return _autoLoginId; }
			set { _autoLoginId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
