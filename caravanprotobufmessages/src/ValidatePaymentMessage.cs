/*
 * Sends an int store value and three strings, message, receipt and transaction id, as required
 * protobuf-net fields 1 to 4, all written on every serialization.
 */
using ProtoBuf;
using System;

namespace caravan.protobuf.messages
{
	[global::System.Serializable, ProtoContract(Name="ValidatePaymentMessage")]
	public class ValidatePaymentMessage : IExtensible
	{
		private int _store;

		[ProtoMember(1, IsRequired = true, Name="store", DataFormat = DataFormat.TwosComplement)]
		public int store
		{
			get { return _store; }
			set { _store = value; }
		}

		/// <summary>
		/// These strings have no initializer and no declared default, so they start null, unlike
		/// the strings in UserMetaData, which start empty.
		/// </summary>
		private string _message;

		[ProtoMember(2, IsRequired = true, Name="message", DataFormat = DataFormat.Default)]
		public string message
		{
			get { return _message; }
			set { _message = value; }
		}

		private string _receipt;

		[ProtoMember(3, IsRequired = true, Name="receipt", DataFormat = DataFormat.Default)]
		public string receipt
		{
			get { return _receipt; }
			set { _receipt = value; }
		}

		private string _transactionId;

		[ProtoMember(4, IsRequired = true, Name="transactionId", DataFormat = DataFormat.Default)]
		public string transactionId
		{
			get { return _transactionId; }
			set { _transactionId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
