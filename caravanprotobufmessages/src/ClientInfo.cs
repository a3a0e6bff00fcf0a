/*
 * Client report with a required clientVersion and maxLevel, plus three optional minimum versions
 * for Android, iOS and Amazon. Each optional field starts at 0, is skipped on write while 0, and
 * reads back as 0 when absent, so 0 also stands for "not set".
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClientInfo")]
	public class ClientInfo : global::ProtoBuf.IExtensible
	{
		
		public ClientInfo() {}
		/// <summary>
		/// These three initializers must stay equal to their DefaultValue attributes, or an omitted
		/// field would come back holding a value the sender did not have.
		/// </summary>
		private int _forceMinAndroidVersion = (int)0;
		private int _forceMinIOSVersion = (int)0;
		private int _forceMinAmazonVersion = (int)0;
		
		private int _clientVersion;
		/// <summary>
		/// Required, so clientVersion is written as field 1 even when it is 0; negative versions
		/// would cost ten bytes as TwosComplement varints.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int clientVersion
		{
			get { return _clientVersion; }
			set { _clientVersion = value; }
		}
		
		private int _maxLevel;
		[ProtoMember(2, IsRequired = true, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"forceMinAndroidVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forceMinAndroidVersion
		{
			get { return _forceMinAndroidVersion; }
			set { _forceMinAndroidVersion = value; }
		}
		[ProtoMember(4, IsRequired = false, Name=@"forceMinIOSVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forceMinIOSVersion
		{
			get { return _forceMinIOSVersion; }
			set { _forceMinIOSVersion = value; }
		}
		[ProtoMember(5, IsRequired = false, Name=@"forceMinAmazonVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forceMinAmazonVersion
		{
			get { return _forceMinAmazonVersion; }
			set { _forceMinAmazonVersion = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
