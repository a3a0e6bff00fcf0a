/*
 * Request naming one group by integer groupId in field 1, always serialized because it is marked
 * required.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	[Serializable, ProtoContract(Name=@"ClGetLeaderboardMessage")]
	public class ClGetLeaderboardMessage : global::ProtoBuf.IExtensible
	{
		
		public ClGetLeaderboardMessage() {}
		
		private int _groupId;
		/// <summary>
		/// Negative group ids still serialize but take ten bytes under TwosComplement, while
		/// non-negative ids below 128 take one byte.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
