/*
 * Holds user identification for protobuf-net as five optional fields: a long user id, three
 * strings and an int restore value. Each starts at its declared default, 0 or an empty string.
 * While a member equals that default it is left out of the output.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace caravan.protobuf.messages
{
  [global::System.Serializable, ProtoContract(Name="UserMetaData")]
  public class UserMetaData : IExtensible
	{
		private long _userId = default(long);

		[ProtoMember(1, IsRequired = false, Name="userId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long userId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		/// <summary>
		/// Initialised to an empty string rather than null, so the getter returns a non-null string
		/// until null is assigned. DefaultValue("") matches the initializer, so a token left
		/// untouched writes nothing.
		/// </summary>
		private string _token = "";

		[ProtoMember(2, IsRequired = false, Name="token", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}

		private string _fbId = "";

		[ProtoMember(3, IsRequired = false, Name="fbId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string fbId
		{
			get { return _fbId; }
			set { _fbId = value; }
		}

		private string _fbToken = "";

		[ProtoMember(4, IsRequired = false, Name="fbToken", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string fbToken
		{
			get { return _fbToken; }
			set { _fbToken = value; }
		}

		/// <summary>
		/// An int rather than a bool: any nonzero value is written, and 0 is not.
		/// </summary>
		private int _restore = default(int);

		[ProtoMember(5, IsRequired = false, Name="restore", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int restore
		{
			get { return _restore; }
			set { _restore = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
