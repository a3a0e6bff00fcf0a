/*
 * Describes one asset by three optional strings, name, url and meta, each initialized to "" and
 * omitted from the output while it is still empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClientAssetMetaData")]
	public class ClientAssetMetaData : global::ProtoBuf.IExtensible
	{
		
		public ClientAssetMetaData() {}
		/// <summary>
		/// The matching "" initializer and DefaultValue mean an absent field reads back as empty,
		/// never null, unless a caller assigns null.
		/// </summary>
		private string _name = "";
		[ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _url = "";
		[ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		private string _meta = "";
		/// <summary>
		/// meta is carried as an uninterpreted string; this class does not parse it.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string meta
		{
			get { return _meta; }
			set { _meta = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
