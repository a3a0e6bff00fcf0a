using System;
using System.IO;
using caravan.protobuf.messages;

// The protocol's round trip: a status reply with a leaderboard of two members, encoded and
// decoded through the precompiled BackendSerializer.
var status = new ClStatusResponseMessage { status = ClStatusType.OPEN, ClId = 7, duration = 86400 };
status.leaderboard = new ClLeaderboard { groupId = 3 };
status.leaderboard.members.Add(new ClMember { id = "u1", nickname = "Ada", score = 120, enterDate = 1700000000 });
status.leaderboard.members.Add(new ClMember { id = "u2", nickname = "Bo", score = 95, enterDate = 1700000500 });

var serializer = new BackendSerializer();
var stream = new MemoryStream();
serializer.Serialize(stream, status);
Console.WriteLine("encoded " + stream.Length + " bytes: " + BitConverter.ToString(stream.ToArray()).Replace("-", " "));

stream.Position = 0;
var decoded = (ClStatusResponseMessage)serializer.Deserialize(stream, null, typeof(ClStatusResponseMessage));
Console.WriteLine("decoded status=" + decoded.status + " ClId=" + decoded.ClId + " duration=" + decoded.duration +
    " group=" + decoded.leaderboard.groupId);
foreach (var member in decoded.leaderboard.members)
    Console.WriteLine("  member " + member.id + " " + member.nickname + " score=" + member.score + " entered=" + member.enterDate);
