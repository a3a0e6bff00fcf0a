/*
 * Describes one event with eight required fields, id, type, duration, minLevel, maxLevel, filter,
 * data and version, plus optional minClientVersion and maxClientVersion. The required fields are
 * written on every serialization. The two client-version bounds default to 0, are skipped on write
 * while 0, and read back as 0 when absent. The class only carries these values and does not
 * compare levels or versions itself.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace caravan.protobuf.messages
{

	[Serializable, ProtoContract(Name=@"EventData")]
	public class EventData : global::ProtoBuf.IExtensible
	{
		
		public EventData() {}
		/// <summary>
		/// Both bounds start at 0 to match their DefaultValue, so a sender that leaves them unset
		/// and one that sets 0 produce identical bytes.
		/// </summary>
		private int _minClientVersion = (int)0;
		private int _maxClientVersion = (int)0;
		
		private long _id;
		/// <summary>
		/// id is a long, unlike ClId and groupId, which are ints, and is encoded as a 64-bit
		/// varint.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private int _type;
		[ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private long _duration;
		[ProtoMember(3, IsRequired = true, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long duration
		{
			get { return _duration; }
			set { _duration = value; }
		}
		
		private int _minLevel;
		[ProtoMember(4, IsRequired = true, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minLevel
		{
			get { return _minLevel; }
			set { _minLevel = value; }
		}
		
		private int _maxLevel;
		[ProtoMember(5, IsRequired = true, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		
		private int _filter;
		[ProtoMember(6, IsRequired = true, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int filter
		{
			get { return _filter; }
			set { _filter = value; }
		}
		
		private string _data;
		/// <summary>
		/// data is an opaque required string; nothing here parses it.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string data
		{
			get { return _data; }
			set { _data = value; }
		}
		
		private int _version;
		[ProtoMember(8, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		[ProtoMember(9, IsRequired = false, Name=@"minClientVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int minClientVersion
		{
			get { return _minClientVersion; }
			set { _minClientVersion = value; }
		}
		[ProtoMember(10, IsRequired = false, Name=@"maxClientVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int maxClientVersion
		{
			get { return _maxClientVersion; }
			set { _maxClientVersion = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
