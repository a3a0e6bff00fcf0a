// Stand-in for the game's backend server, which is not rebuilt here. It takes a request
// GenericMessage and answers with a response GenericMessage, decoding and encoding the payloads
// through BackendSerializer. It knows the friends' levels that its caller gives it.
using System.Collections.Generic;
using System.IO;
using caravan.protobuf.messages;

public class GameServer
{
    private readonly BackendSerializer _serializer = new BackendSerializer();
    private readonly Dictionary<string, int> _levels = new Dictionary<string, int>();

    public bool UnderMaintenance { get; set; }

    public void SetLevel(string facebookId, int level)
    {
        _levels[facebookId] = level;
    }

    public GenericMessage Answer(GenericMessage request)
    {
        var response = new GenericMessage { type = MessageTypes.FacebookFriendsLatestLevelResponse };
        if (UnderMaintenance)
        {
            response.result = ResultCodes.RESULT_UNDER_MAINTENANCE;
            return response;
        }
        var asked = (FriendsLatestLevelsMessage)_serializer.Deserialize(new MemoryStream(request.message ?? new byte[0]), null, typeof(FriendsLatestLevelsMessage));
        var answer = new FriendsLatestLevelsResponseMessage();
        foreach (var id in asked.fbIdList)
        {
            if (_levels.TryGetValue(id, out var level)) answer.latestLevels.Add(new FriendScore { facebookId = id, score = level });
        }
        var stream = new MemoryStream();
        _serializer.Serialize(stream, answer);
        response.message = stream.ToArray();
        return response;
    }
}
