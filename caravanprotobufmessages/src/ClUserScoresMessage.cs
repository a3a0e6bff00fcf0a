/*
 * Request listing ids as repeated long field 1, written as one tagged varint per element because
 * IsPacked is not set.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClUserScoresMessage")]
	public class ClUserScoresMessage : global::ProtoBuf.IExtensible
	{
		
		public ClUserScoresMessage() {}
		/// <summary>
		/// Never null; deserialization appends to this list, so an empty list produces a message
		/// with no bytes for field 1.
		/// </summary>
		private readonly List<long> _idList = new List<long>();
		[ProtoMember(1, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> idList
		{
			get { return _idList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
