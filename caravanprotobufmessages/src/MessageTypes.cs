/*
 * Wire values of the GenericMessage type tag, pairing a request with its response as 0 and 1;
 * renumbering them breaks existing peers.
 */
using System;
using ProtoBuf;
namespace caravan.protobuf.messages
{
	/// <summary>
	/// What a GenericMessage carries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MessageTypes")]
	public enum MessageTypes
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"FacebookFriendsLatestLevel", Value=0)]
		FacebookFriendsLatestLevel = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"FacebookFriendsLatestLevelResponse", Value=1)]
		FacebookFriendsLatestLevelResponse = 1
	}
	
}
