/*
 * Gives each backend result code a reply reason with the same number, so converting one to the
 * other is a plain cast with no table.
 */
using caravan.protobuf.messages;

namespace Assets.Scripts.Backend
{
    /// <summary>
    /// Why a reply came: success, or the failing result code, numbered as ResultCodes.
    /// </summary>
    public enum ReplyReason
    {
        /// <summary>
        /// Only this member sends Reply.Perform to the success operation; every other reason runs
        /// the failure operation.
        /// </summary>
        ResultSuccess = ResultCodes.RESULT_SUCCESS,
        ResultFailGeneric = ResultCodes.RESULT_FAIL_GENERIC,
        ResultFailParseError = ResultCodes.RESULT_FAIL_PARSE_ERROR,
        ResultUnderMaintenance = ResultCodes.RESULT_UNDER_MAINTENANCE,
        ResultNoSuchUser = ResultCodes.RESULT_NO_SUCH_USER,
        ResultInvalidToken = ResultCodes.RESULT_INVALID_TOKEN,
        ResultInvalidFbConnectScenario = ResultCodes.RESULT_INVALID_FB_CONNECT_SCENARIO,
        ResultOutOfSync = ResultCodes.RESULT_OUT_OF_SYNC,
        ResultThrottle = ResultCodes.RESULT_THROTTLE
    }

    public static class ResultCodesExtensions
    {
        public static ReplyReason AsReplyReason(this ResultCodes resultCode)
        {
            // The cast keeps the number as it is, so a code with no matching member still
            // converts, to an unnamed reason.
            return (ReplyReason)resultCode;
        }
    }
}
