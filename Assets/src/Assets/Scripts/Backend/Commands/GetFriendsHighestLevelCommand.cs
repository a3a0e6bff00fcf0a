/*
 * Asks the backend for the latest levels of the given Facebook friends and stores the answer in
 * FacebookFriendsHelper. The command builds a FriendsLatestLevelsMessage from each friend's Id and
 * names the reply class and response message type. When a reply arrives, the command wraps it in a
 * GetFriendsHighestLevelReply. On failure, that reply marks a backend refresh as needed and
 * reports false. On success, it replaces the stored levels, writes them, clears the refresh flag
 * and reports true.
 */
using System;
using Assets.Scripts.CasualTools.Common.Logging;
using Assets.Scripts.Facebook;
using Assets.Scripts.Logging;
using Assets.Scripts.Utils;
using caravan.protobuf.messages;

namespace Assets.Scripts.Backend.Commands
{
    public class GetFriendsHighestLevelCommand : Command
    {
        private readonly FacebookFriend[] _friends;
        private readonly Action<bool> _onComplete;

        public GetFriendsHighestLevelCommand(FacebookFriend[] friends,Action<bool> onComplete)
        {
            _friends = friends;
            _onComplete = onComplete;
        }

        public override GenericMessage CreateBackendGenericMessage()
        {
            var genericMessage = CreateGenericMessage(MessageTypes.FacebookFriendsLatestLevel);

            var message = new FriendsLatestLevelsMessage();

            // An empty friends array sends a message with an empty id list.
            for(var i = 0; i < _friends.Length; i++)
            {
                message.fbIdList.Add(_friends[i].Id);
            }

            SerializeCommandIntoGenericMessage(message, genericMessage);

            return genericMessage;
        }

        protected override Type GetReplyClassType()
        {
            return typeof (FriendsLatestLevelsResponseMessage);
        }

        protected override MessageTypes GetResponseMessageType()
        {
            return MessageTypes.FacebookFriendsLatestLevelResponse;
        }

        /// <summary>
        /// When no reply arrives, only the refresh flag is set; _onComplete is not invoked on this
        /// path.
        /// </summary>
        public override void FailedAndNoReply(bool isThereAChanceServerRecievedTheRequest)
        {
            FacebookFriendsHelper.Instance.RefreshFromBackendNeeded = true;
        }

        protected override void BuildReply(object genericMessage, ResultCodes resultCode)
        {
            var replyMessage = (FriendsLatestLevelsResponseMessage)genericMessage;

            Reply = new GetFriendsHighestLevelReply(this, _onComplete, replyMessage,
                resultCode.AsReplyReason());
        }
    }

    public class GetFriendsHighestLevelReply : Reply
    {
        private readonly Action<bool> _onComplete;
        private readonly FriendsLatestLevelsResponseMessage _response;

        public GetFriendsHighestLevelReply(Command owner, Action<bool> onComplete,
            FriendsLatestLevelsResponseMessage response, ReplyReason reason)
            : base(owner, reason)
        {
            _onComplete = onComplete;

            // _response is kept only for a successful result; for any other reason it stays null.
            if(reason != ReplyReason.ResultSuccess) return;

            _response = response;
        }

        public override void PerformFailureOperation()
        {
            FacebookFriendsHelper.Instance.RefreshFromBackendNeeded = true;

            if(_onComplete == null) return;

            _onComplete(false);
        }

        public override void PerformSuccessOperation()
        {
            var levels = _response.latestLevels;

            // Old levels are cleared only when the response holds at least one entry, so a null or
            // empty list keeps the previous levels, which are still written below.
            if(levels != null && levels.Count > 0)
            {
                FacebookFriendsHelper.Instance.ClearLatestLevels();

                LogManager.Debug(LogTags.GetFriendsHihgestLevelReply, "Latest levels for {0} friends retrieved.",
                    levels.Count);

                for(var i = 0; i < levels.Count; i++)
                {
                    var latestLevel = levels[i];

                    // Each entry's score is stored as that friend's latest level, keyed by
                    // facebookId.
                    FacebookFriendsHelper.Instance.AddLatestLevels(latestLevel.facebookId, latestLevel.score);
                }
            }

            FacebookFriendsHelper.Instance.WriteLatestLevels();

            FacebookFriendsHelper.Instance.RefreshFromBackendNeeded = false;

            if(_onComplete != null)
            {
                _onComplete(true);
            }
        }
    }
}
