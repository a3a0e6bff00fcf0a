/*
 * Sync request with three required integers, index, levelId and ClId, and an optional star count
 * that protobuf-net leaves out when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClSyncLevelMessage")]
	public class ClSyncLevelMessage : global::ProtoBuf.IExtensible
	{
		
		public ClSyncLevelMessage() {}
		/// <summary>
		/// Matches DefaultValue((int)0), so reading a message without field 4 gives star 0, the
		/// same as an explicit 0.
		/// </summary>
		private int _star = (int)0;
		
		private int _index;
		/// <summary>
		/// Field numbers give each value its wire identity (index is 1, levelId 2, ClId 3, star 4),
		/// and renumbering them breaks existing readers.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		
		private int _levelId;
		[ProtoMember(2, IsRequired = true, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelId
		{
			get { return _levelId; }
			set { _levelId = value; }
		}
		
		private int _ClId;
		[ProtoMember(3, IsRequired = true, Name=@"ClId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ClId
		{
			get { return _ClId; }
			set { _ClId = value; }
		}
		[ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
