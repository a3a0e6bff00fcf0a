/*
 * Frames an exchange as one protobuf message made of a type tag, an opaque payload of already
 * serialized bytes, and a result code. A sender serializes the inner contract first, stores the
 * bytes in message and sets type; the receiver uses type to decide how to decode message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	/// <summary>
	/// Envelope of every command and reply: the type says what the bytes of message hold.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GenericMessage")]
	public class GenericMessage : global::ProtoBuf.IExtensible
	{
		
		public GenericMessage() {}
		
		private MessageTypes _type;
		/// <summary>
		/// Required, so the tag is written even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MessageTypes type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		/// <summary>
		/// Null leaves field 2 off the wire, and a missing field reads back as null.
		/// </summary>
		private byte[] _message = null;
		[ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] message
		{
			get { return _message; }
			set { _message = value; }
		}
		
		/// <summary>
		/// Success is the default, so it is not written, and an absent field 3 reads back as
		/// success.
		/// </summary>
		private ResultCodes _result = ResultCodes.RESULT_SUCCESS;
		[ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(ResultCodes.RESULT_SUCCESS)]
		public ResultCodes result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
