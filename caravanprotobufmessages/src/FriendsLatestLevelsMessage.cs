/*
 * Carries a list of id strings as repeated field 1 of a protobuf message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	/// <summary>
	/// Friends whose highest levels the client asks for, by Facebook id.
	/// </summary>
	[Serializable, ProtoContract(Name=@"FriendsLatestLevelsMessage")]
	public class FriendsLatestLevelsMessage : global::ProtoBuf.IExtensible
	{
		
		public FriendsLatestLevelsMessage() {}
		
		/// <summary>
		/// Readonly with only a getter, so deserializing appends to this list; ids keep their order
		/// and duplicates, and an empty list writes nothing.
		/// </summary>
		private readonly List<string> _fbIdList = new List<string>();
		[ProtoMember(1, Name=@"fbIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> fbIdList
		{
			get { return _fbIdList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
