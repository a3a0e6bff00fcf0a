/*
 * Checks BackendSerializer on exact bytes and on round trips of the backend message contracts.
 * Encode writes a message into a new MemoryStream and returns its bytes. Decode reads one typed
 * message back with the same serializer. The tests cover field layout, required versus optional
 * fields, nested and repeated fields, enum range checks, unknown fields kept through a rewrite,
 * and a type the serializer does not know.
 */
using System;
using System.IO;
using caravan.protobuf.messages;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    private static byte[] Encode(object message)
    {
        var stream = new MemoryStream();
        new BackendSerializer().Serialize(stream, message);
        return stream.ToArray();
    }

    private static T Decode<T>(byte[] bytes)
    {
        return (T)new BackendSerializer().Deserialize(new MemoryStream(bytes), null, typeof(T));
    }

    [Fact]
    public void EncodeWritesFieldsAsTheContractSays()
    {
        var message = new ClMember { id = "a", nickname = "b", score = 150, enterDate = 1 };

        // The whole byte sequence is compared, so any change to ClMember's field numbers, order or
        // integer encoding fails here.
        Assert.Equal(new byte[] { 0x0A, 1, (byte)'a', 0x12, 1, (byte)'b', 0x18, 0x96, 0x01, 0x20, 1 }, Encode(message));
    }

    [Fact]
    public void DecodeReadsBackWhatWasEncoded()
    {
        // Round-trips an enum value together with a nested message.
        var bytes = Encode(new ClJoinResponseMessage { status = ClJoinStatusType.NO_NICKNAME, leaderboard = new ClLeaderboard { groupId = 9 } });

        var decoded = Decode<ClJoinResponseMessage>(bytes);

        Assert.Equal(ClJoinStatusType.NO_NICKNAME, decoded.status);
        Assert.Equal(9, decoded.leaderboard.groupId);
    }

    [Fact]
    public void RequiredFieldsAreWrittenAtTheirDefaultAndOptionalOnesAreNot()
    {
        // result is required (written even at 0); products and adviceConsume hold their defaults.
        var message = new ValidatePaymentResponseMessage { result = 0, receipt = "", replySignature = "" };
        // All three required fields appear even at zero or empty; the optional ones at their
        // defaults are left out.
        Assert.Equal(new byte[] { 0x08, 0, 0x12, 0, 0x1A, 0 }, Encode(message));

        message.adviceConsume = 2;
        message.products = "p";
        var decoded = Decode<ValidatePaymentResponseMessage>(Encode(message));
        Assert.Equal(2, decoded.adviceConsume);
        Assert.Equal("p", decoded.products);

        // An optional string missing from the input is read as its default, "".
        Assert.Equal("", Decode<ValidatePaymentResponseMessage>(new byte[] { 0x08, 0 }).products);
    }

    [Fact]
    public void NullRequiredMembersFailOnWrite()
    {
        // A required string left null throws ProtoException on write instead of being skipped.
        Assert.Throws<ProtoException>(() => Encode(new ValidatePaymentResponseMessage { receipt = "r" }));
        Assert.Throws<ProtoException>(() => Encode(new ClGetLeaderboardResponseMessage()));
    }

    [Fact]
    public void NestedAndRepeatedFieldsRoundTrip()
    {
        var board = new ClLeaderboard { groupId = 1 };
        board.members.Add(new ClMember { id = "x", nickname = "X", score = 1, enterDate = 2 });
        board.members.Add(new ClMember { id = "y", nickname = "Y", score = 3, enterDate = 4 });
        var scores = new ClUserScoresMessage();
        // The list includes a negative value and one beyond 32 bits, so 64-bit handling is checked
        // both ways.
        scores.idList.AddRange(new long[] { 5, -1, 1L << 40 });

        var decodedBoard = Decode<ClLeaderboard>(Encode(board));
        var decodedScores = Decode<ClUserScoresMessage>(Encode(scores));

        Assert.Equal(new[] { "x", "y" }, decodedBoard.members.ConvertAll(m => m.id));
        Assert.Equal(3, decodedBoard.members[1].score);
        Assert.Equal(new long[] { 5, -1, 1L << 40 }, decodedScores.idList);
        // A packed list from another writer is read as well.
        Assert.Equal(new long[] { 1, 2 }, Decode<ClUserScoresMessage>(new byte[] { 0x0A, 2, 1, 2 }).idList);
    }

    [Fact]
    public void EnumsMapTheirValuesAndRefuseOthers()
    {
        var generic = new GenericMessage { type = MessageTypes.FacebookFriendsLatestLevelResponse, result = ResultCodes.RESULT_THROTTLE };
        var decoded = Decode<GenericMessage>(Encode(generic));
        Assert.Equal(MessageTypes.FacebookFriendsLatestLevelResponse, decoded.type);
        Assert.Equal(ResultCodes.RESULT_THROTTLE, decoded.result);

        // 9 is outside ClStatusType, so it is refused both when read and when written.
        Assert.Throws<ProtoException>(() => Decode<ClStatusResponseMessage>(new byte[] { 0x08, 9 }));
        Assert.Throws<ProtoException>(() => Encode(new ClStatusResponseMessage { status = (ClStatusType)9 }));
    }

    [Fact]
    public void UnknownFieldsAreKeptThroughAReadAndARewrite()
    {
        // DailyClaimMessage knows field 1; fields 7 (varint) and 8 (string) are unknown to it.
        var bytes = new byte[] { 0x08, 0x05, 0x38, 0x2A, 0x42, 2, (byte)'h', (byte)'i' };
        // Equal bytes after the rewrite show that the unknown fields are kept, along with their
        // order.
        Assert.Equal(bytes, Encode(Decode<DailyClaimMessage>(bytes)));

        // A contract with no fields of its own keeps everything.
        var login = new byte[] { 0x0A, 1, (byte)'z', 0x10, 3 };
        Assert.Equal(login, Encode(Decode<LoginMessage>(login)));
    }

    [Fact]
    public void ATypeThatIsNotRegisteredIsRefused()
    {
        // System.Version is not a registered contract, so the serializer throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Encode(new Version(1, 0)));
    }
}
