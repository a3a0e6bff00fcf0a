/*
 * Reply holding a repeated ClMember field 1, with each member written in list order as its own
 * length-prefixed submessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"ClUserScoresResponseMessage")]
	public class ClUserScoresResponseMessage : global::ProtoBuf.IExtensible
	{
		
		public ClUserScoresResponseMessage() {}
		/// <summary>
		/// Readonly and created here, so callers add to member rather than replace it, and an empty
		/// list is sent as no field.
		/// </summary>
		private readonly List<ClMember> _member = new List<ClMember>();
		[ProtoMember(1, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClMember> member
		{
			get { return _member; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
