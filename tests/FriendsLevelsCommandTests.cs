/*
 * Drives GetFriendsHighestLevelCommand through its calls in order. CreateBackendGenericMessage
 * builds the request, GameServer.Answer replies to it, and ProcessResponse reads the reply. The
 * tests check four things: the ids the request carries, the level string stored under
 * FacebookFriendsHelper.KeyLatestLevels, what the callback receives, and how the shared helper's
 * RefreshFromBackendNeeded flag changes. Each test starts from the reset state that GameTest's
 * constructor sets up.
 */
using System.IO;
using Assets.Scripts.Backend.Commands;
using Assets.Scripts.Facebook;
using caravan.protobuf.messages;
using Xunit;

public class FriendsLevelsCommandTests : GameTest
{
    /// <summary>
    /// Only "a" and "b" are asked for, so the server's level for "c" must not reach the store.
    /// </summary>
    private static readonly FacebookFriend[] Friends = { new FacebookFriend { Id = "a" }, new FacebookFriend { Id = "b" } };

    /// <summary>
    /// Returns the raw stored string, or null when nothing was stored, as the failing case asserts.
    /// </summary>
    private static string StoredLevels
    {
        get { return Store.FindValueByKey(FacebookFriendsHelper.KeyLatestLevels); }
    }

    [Fact]
    public void TheCommandStoresTheLevelsTheServerAnswers()
    {
        var server = new GameServer();
        server.SetLevel("a", 7);
        server.SetLevel("b", 9);
        server.SetLevel("c", 11);
        // Set beforehand so the last assertion shows that a good answer clears it.
        FacebookFriendsHelper.Instance.RefreshFromBackendNeeded = true;
        // Nullable, so a callback that is never called stays null and fails both Assert.True and
        // Assert.False.
        bool? result = null;
        var command = new GetFriendsHighestLevelCommand(Friends, ok => result = ok);

        var request = command.CreateBackendGenericMessage();
        Assert.Equal(MessageTypes.FacebookFriendsLatestLevel, request.type);
        // Reads the request payload back with the backend's serializer, which checks the friend
        // ids and their order.
        var sent = (FriendsLatestLevelsMessage)new BackendSerializer().Deserialize(new MemoryStream(request.message), null, typeof(FriendsLatestLevelsMessage));
        Assert.Equal(new[] { "a", "b" }, sent.fbIdList);

        command.ProcessResponse(server.Answer(request));

        Assert.True(result);
        // Levels are stored as id:level pairs joined by commas; "c":11 is absent because "c" was
        // never requested.
        Assert.Equal("a:7,b:9", StoredLevels);
        Assert.False(FacebookFriendsHelper.Instance.RefreshFromBackendNeeded);
    }

    [Fact]
    public void AnEmptyAnswerKeepsTheStoredLevels()
    {
        // A fresh GameServer knows no levels, so its answer is empty and this earlier value must
        // survive.
        FacebookFriendsHelper.Instance.AddLatestLevels("a", 3);
        bool? result = null;
        var command = new GetFriendsHighestLevelCommand(Friends, ok => result = ok);

        command.ProcessResponse(new GameServer().Answer(command.CreateBackendGenericMessage()));

        Assert.True(result);
        Assert.Equal("a:3", StoredLevels);
    }

    [Fact]
    public void AFailingResultOrNoAnswerAsksForARefresh()
    {
        bool? result = null;
        var command = new GetFriendsHighestLevelCommand(Friends, ok => result = ok);

        // A server under maintenance gives a failing result: the callback gets false, the refresh
        // flag is raised, and nothing is stored.
        command.ProcessResponse(new GameServer { UnderMaintenance = true }.Answer(command.CreateBackendGenericMessage()));
        Assert.False(result);
        Assert.True(FacebookFriendsHelper.Instance.RefreshFromBackendNeeded);
        Assert.Null(StoredLevels);

        FacebookFriendsHelper.Instance.RefreshFromBackendNeeded = false;
        // A null response counts as a failure too, and raises the flag again after it was cleared.
        command.ProcessResponse(null);
        Assert.True(FacebookFriendsHelper.Instance.RefreshFromBackendNeeded);

        FacebookFriendsHelper.Instance.RefreshFromBackendNeeded = false;
        // A null callback must not stop the failure path from raising the flag.
        var withoutCallback = new GetFriendsHighestLevelCommand(Friends, null);
        withoutCallback.ProcessResponse(new GameServer { UnderMaintenance = true }.Answer(withoutCallback.CreateBackendGenericMessage()));
        Assert.True(FacebookFriendsHelper.Instance.RefreshFromBackendNeeded);
    }
}
