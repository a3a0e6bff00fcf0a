/*
 * Defines protobuf-net wire contracts: a payment-validation reply with a required integer result,
 * receipt and reply signature plus two optional fields, and three enums. The attributes drive
 * serialization: each ProtoMember tag and each ProtoEnum value is what appears on the wire, so
 * changing one breaks reading data from peers that use the old numbers.
 */
using System;
using ProtoBuf;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name=@"ValidatePaymentResponseMessage")]
	public class ValidatePaymentResponseMessage : global::ProtoBuf.IExtensible
	{
		public ValidatePaymentResponseMessage() {}
		
		private int _result;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative result takes ten bytes.
		/// IsRequired makes protobuf-net write the field even when it is zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _receipt;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string receipt
		{
			get { return _receipt; }
			set { _receipt = value; }
		}
		private string _replySignature;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"replySignature", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string replySignature
		{
			get { return _replySignature; }
			set { _replySignature = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue must agree: an empty products string is left off the
		/// wire, and a message without tag 4 reads back as an empty string rather than null.
		/// </summary>
		private string _products = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"products", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string products
		{
			get { return _products; }
			set { _products = value; }
		}
		/// <summary>
		/// As with products, a zero here is omitted when writing and restored as zero when reading.
		/// </summary>
		private int _adviceConsume = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"adviceConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int adviceConsume
		{
			get { return _adviceConsume; }
			set { _adviceConsume = value; }
		}
	    /// <summary>
	    /// Keeps fields with unknown tags from an incoming message so they are written back out;
	    /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true.
	    /// </summary>
	    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::ProtoBuf.ProtoContract(Name=@"ClJoinStatusType")]
	public enum ClJoinStatusType
	{
		
		/// <summary>
		/// A default-initialized field of this type holds SUCCESS, because its value is 0.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
		SUCCESS = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"FAILED", Value=1)]
		FAILED = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"NO_NICKNAME", Value=2)]
		NO_NICKNAME = 2
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"ClStatusType")]
	public enum ClStatusType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"CLOSED", Value=0)]
		CLOSED = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"OPEN", Value=1)]
		OPEN = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"CONNECTED", Value=2)]
		CONNECTED = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=3)]
		FINISHED = 3
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"ResultCodes")]
	public enum ResultCodes
	{
		
		/// <summary>
		/// New codes need fresh numbers; reusing a value would change the meaning of replies
		/// already in use.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_SUCCESS", Value=0)]
		RESULT_SUCCESS = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_FAIL_GENERIC", Value=1)]
		RESULT_FAIL_GENERIC = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_FAIL_PARSE_ERROR", Value=2)]
		RESULT_FAIL_PARSE_ERROR = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_UNDER_MAINTENANCE", Value=3)]
		RESULT_UNDER_MAINTENANCE = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_NO_SUCH_USER", Value=4)]
		RESULT_NO_SUCH_USER = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_INVALID_TOKEN", Value=5)]
		RESULT_INVALID_TOKEN = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_INVALID_FB_CONNECT_SCENARIO", Value=6)]
		RESULT_INVALID_FB_CONNECT_SCENARIO = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_OUT_OF_SYNC", Value=7)]
		RESULT_OUT_OF_SYNC = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"RESULT_THROTTLE", Value=8)]
		RESULT_THROTTLE = 8
	}
	
}
