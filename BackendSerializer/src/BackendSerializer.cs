/*
 * Reads protobuf data into concrete types by number: the static constructor fills knownTypes with
 * 93 types, each mapped to an index, and the Deserialize override turns an index back into a call
 * to the Read overload for that type. For a message key the boxed existing value is cast to its
 * type before the call, while the four enum keys go through helpers that replace a null value with
 * the enum's default. The static constructor runs before the class is first used, so the table is
 * filled before any Deserialize call. The table and the switch share no code, so they stay
 * consistent only if their numbers are kept in step by hand.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class BackendSerializer : TypeModel {
    /// <summary>
    /// Each key is the index that the static constructor assigns to a type in knownTypes, so a case
    /// number here must equal the number added there for the same type. Renumbering one side alone
    /// would send a message to the wrong Read overload and fail with an invalid cast.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        // Every case returns directly, so none needs a break, and only keys that match no case
        // reach the code after the switch. The cast inside each case is what ties a key to a type:
        // the existing value arrives boxed as object and must be converted to the exact type the
        // chosen Read overload takes.
        switch(key) {
        // Casting a null value to a message class succeeds and hands null to Read, so a call with
        // no existing instance still reaches the overload. A non-null value of an unrelated class
        // throws InvalidCastException here, before anything is read from source.
        case 0: return Read((caravan.protobuf.messages.AutoLoginIdMessage)value, source);
        case 1: return Read((caravan.protobuf.messages.AutoLoginIdResponseMessage)value, source);
        case 2: return Read((caravan.protobuf.messages.ChangeNicknameMessage)value, source);
        case 3: return Read((caravan.protobuf.messages.ChangeNicknameResponseMessage)value, source);
        case 4: return Read((caravan.protobuf.messages.ChestMetaData)value, source);
        case 5: return Read((caravan.protobuf.messages.ClClaimMessage)value, source);
        case 6: return Read((caravan.protobuf.messages.ClClaimResponseMessage)value, source);
        case 7: return Read((caravan.protobuf.messages.ClGetLeaderboardMessage)value, source);
        case 8: return Read((caravan.protobuf.messages.ClGetLeaderboardResponseMessage)value, source);
        case 9: return Read((caravan.protobuf.messages.ClientAssetMetaData)value, source);
        case 10: return Read((caravan.protobuf.messages.ClientInfo)value, source);
        case 11: return Read((caravan.protobuf.messages.ClJoinMessage)value, source);
        case 12: return Read((caravan.protobuf.messages.ClJoinResponseMessage)value, source);
        // Enum keys go through a helper because the value may be null, and unboxing null to an
        // enum throws.
        case 13: return ReadClJoinStatusType(value, source);
        // After the enum at 13, numbering resumes at 14 with no gap, so the keys stay dense from 0
        // through 92 and each value in that range selects exactly one case.
        case 14: return Read((caravan.protobuf.messages.ClLeaderboard)value, source);
        case 15: return Read((caravan.protobuf.messages.ClMember)value, source);
        case 16: return Read((caravan.protobuf.messages.ClStatusMessage)value, source);
        case 17: return Read((caravan.protobuf.messages.ClStatusResponseMessage)value, source);
        // Key 18 is the second of the four enum keys. Like key 13, it passes value uncast to a
        // helper, because the unboxing conversion happens there only after the null check.
        case 18: return ReadClStatusType(value, source);
        case 19: return Read((caravan.protobuf.messages.ClSyncLevelMessage)value, source);
        case 20: return Read((caravan.protobuf.messages.ClSyncLevelResponseMessage)value, source);
        case 21: return Read((caravan.protobuf.messages.ClUserScoresMessage)value, source);
        case 22: return Read((caravan.protobuf.messages.ClUserScoresResponseMessage)value, source);
        case 23: return Read((caravan.protobuf.messages.CreateSocialUserMessage)value, source);
        case 24: return Read((caravan.protobuf.messages.CreateSocialUserResponseMessage)value, source);
        case 25: return Read((caravan.protobuf.messages.DailyClaimMessage)value, source);
        case 26: return Read((caravan.protobuf.messages.DailyClaimResponseMessage)value, source);
        case 27: return Read((caravan.protobuf.messages.EventData)value, source);
        case 28: return Read((caravan.protobuf.messages.FacebookConnectMessage)value, source);
        case 29: return Read((caravan.protobuf.messages.FacebookConnectResponseMessage)value, source);
        case 30: return Read((caravan.protobuf.messages.FacebookLeaderboardEntry)value, source);
        case 31: return Read((caravan.protobuf.messages.FriendScore)value, source);
        case 32: return Read((caravan.protobuf.messages.FriendsLatestLevelsMessage)value, source);
        case 33: return Read((caravan.protobuf.messages.FriendsLatestLevelsResponseMessage)value, source);
        // GenericMessage sits at 34 because of its alphabetical position among the names, not
        // because of any meaning of the key. The number only has to agree with the knownTypes
        // entry for the same type.
        case 34: return Read((caravan.protobuf.messages.GenericMessage)value, source);
        case 35: return Read((caravan.protobuf.messages.GetAllLeaderboardsResponseMessage)value, source);
        case 36: return Read((caravan.protobuf.messages.GetClientAssetsResponseMessage)value, source);
        case 37: return Read((caravan.protobuf.messages.GetEventsResponseMessage)value, source);
        case 38: return Read((caravan.protobuf.messages.GetFacebookLeaderboardMessage)value, source);
        case 39: return Read((caravan.protobuf.messages.GetFacebookLeaderboardResponseMessage)value, source);
        case 40: return Read((caravan.protobuf.messages.GetFriendsScoresMessage)value, source);
        case 41: return Read((caravan.protobuf.messages.GetFriendsScoresResponseMessage)value, source);
        case 42: return Read((caravan.protobuf.messages.GetInfoResponseMessage)value, source);
        case 43: return Read((caravan.protobuf.messages.GetPlayersLeaderboardResponseMessage)value, source);
        case 44: return Read((caravan.protobuf.messages.GetServerInfoResponseMessage)value, source);
        case 45: return Read((caravan.protobuf.messages.GetStarChestResponseMessage)value, source);
        case 46: return Read((caravan.protobuf.messages.GetTeamInfoMessage)value, source);
        case 47: return Read((caravan.protobuf.messages.GetTeamInfoResponseMessage)value, source);
        case 48: return Read((caravan.protobuf.messages.GetTeamLeaderboardResponseMessage)value, source);
        case 49: return Read((caravan.protobuf.messages.InventoryMetaData)value, source);
        case 50: return Read((caravan.protobuf.messages.LifeSentMessage)value, source);
        case 51: return Read((caravan.protobuf.messages.LinkDeviceGenerateTicketResponseMessage)value, source);
        case 52: return Read((caravan.protobuf.messages.LinkDeviceLoginMessage)value, source);
        case 53: return Read((caravan.protobuf.messages.LinkDeviceLoginResponseMessage)value, source);
        case 54: return Read((caravan.protobuf.messages.LoginMessage)value, source);
        case 55: return Read((caravan.protobuf.messages.LoginResponseMessage)value, source);
        case 56: return Read((caravan.protobuf.messages.MarkStarChestResponseMessage)value, source);
        // MessageTypes is the only enum between 19 and 65, and it falls between
        // MarkStarChestResponseMessage at 56 and PingResponseMessage at 58 in the name order.
        case 57: return ReadMessageTypes(value, source);
        case 58: return Read((caravan.protobuf.messages.PingResponseMessage)value, source);
        case 59: return Read((caravan.protobuf.messages.PlayersLeaderboardEntry)value, source);
        case 60: return Read((caravan.protobuf.messages.RemoteCoins)value, source);
        case 61: return Read((caravan.protobuf.messages.RemoteConfigData)value, source);
        case 62: return Read((caravan.protobuf.messages.RemotePurchase)value, source);
        case 63: return Read((caravan.protobuf.messages.RemoteSaleData)value, source);
        // Request and Response at 64 and 65 are message types and use the direct cast like the
        // other non-enum keys.
        case 64: return Read((caravan.protobuf.messages.Request)value, source);
        case 65: return Read((caravan.protobuf.messages.Response)value, source);
        // Key 66 is the last enum, so every key above it, up to 92, is read through a direct cast.
        case 66: return ReadResultCodes(value, source);
        case 67: return Read((caravan.protobuf.messages.SendLogFileMessage)value, source);
        case 68: return Read((caravan.protobuf.messages.SendTicketMessage)value, source);
        case 69: return Read((caravan.protobuf.messages.StClaimMessage)value, source);
        case 70: return Read((caravan.protobuf.messages.StClaimResponseMessage)value, source);
        case 71: return Read((caravan.protobuf.messages.StMemberInfo)value, source);
        case 72: return Read((caravan.protobuf.messages.StStatusMessage)value, source);
        case 73: return Read((caravan.protobuf.messages.StStatusResponseMessage)value, source);
        case 74: return Read((caravan.protobuf.messages.SyncChestMessage)value, source);
        case 75: return Read((caravan.protobuf.messages.SyncFullMessage)value, source);
        case 76: return Read((caravan.protobuf.messages.SyncFullResponseMessage)value, source);
        case 77: return Read((caravan.protobuf.messages.SyncInventoryMessage)value, source);
        case 78: return Read((caravan.protobuf.messages.SyncInventoryResponseMessage)value, source);
        case 79: return Read((caravan.protobuf.messages.SyncLevelMessage)value, source);
        case 80: return Read((caravan.protobuf.messages.SyncStarChestResponseMessage)value, source);
        case 81: return Read((caravan.protobuf.messages.TcClaimMessage)value, source);
        case 82: return Read((caravan.protobuf.messages.TcClaimResponseMessage)value, source);
        case 83: return Read((caravan.protobuf.messages.TcMemberInfo)value, source);
        case 84: return Read((caravan.protobuf.messages.TcStatusMessage)value, source);
        case 85: return Read((caravan.protobuf.messages.TcStatusResponseMessage)value, source);
        case 86: return Read((caravan.protobuf.messages.TeamInfo)value, source);
        case 87: return Read((caravan.protobuf.messages.TeamLeaderboardEntryData)value, source);
        case 88: return Read((caravan.protobuf.messages.TeamMemberInfo)value, source);
        case 89: return Read((caravan.protobuf.messages.UserLevelProgressMetaData)value, source);
        case 90: return Read((caravan.protobuf.messages.UserMetaData)value, source);
        case 91: return Read((caravan.protobuf.messages.ValidatePaymentMessage)value, source);
        // ValidatePaymentResponseMessage holds the highest key, 92, matching the final entry in
        // the static constructor. A new type added after it would need both a case 93 here and an
        // Add with 93 there.
        case 92: return Read((caravan.protobuf.messages.ValidatePaymentResponseMessage)value, source);
        }
        // A key outside 0..92 matches no case and yields null rather than throwing, so the caller
        // gets no object back for an unregistered index.
        return null;
    }
    /// <summary>
    /// Keys 13, 18, 57 and 66 are enums, and an enum cannot be unboxed from null the way a
    /// reference type can be cast from null. These helpers substitute the enum's default value when
    /// no existing value is passed, then read the incoming value from the stream.
    /// </summary>
    internal static object ReadClJoinStatusType(object value, ProtoBuf.ProtoReader source) {
        // With a null value the read starts from default(ClJoinStatusType); casting null straight
        // to the enum would throw a NullReferenceException.
        return value==null ? Read(default(caravan.protobuf.messages.ClJoinStatusType), source) : Read((caravan.protobuf.messages.ClJoinStatusType)value, source);
    }
    /// <summary>
    /// This is the same null guard as ReadClJoinStatusType, applied to ClStatusType at key 18.
    /// </summary>
    internal static object ReadClStatusType(object value, ProtoBuf.ProtoReader source) {
        // As with key 13, a null value starts the read from default(ClStatusType), which is the
        // enum value whose underlying number is 0 whether or not a member is named for 0. Both
        // branches call the same Read overload and differ only in the starting value, and the
        // result comes back boxed as object.
        return value==null ? Read(default(caravan.protobuf.messages.ClStatusType), source) : Read((caravan.protobuf.messages.ClStatusType)value, source);
    }
    /// <summary>
    /// This is the same null guard as ReadClJoinStatusType, applied to MessageTypes at key 57.
    /// </summary>
    internal static object ReadMessageTypes(object value, ProtoBuf.ProtoReader source) {
        // The conditional chooses the starting value before the call. For example, a null value
        // becomes default(MessageTypes), numerically 0, while a boxed MessageTypes is unboxed and
        // passed through unchanged.
        return value==null ? Read(default(caravan.protobuf.messages.MessageTypes), source) : Read((caravan.protobuf.messages.MessageTypes)value, source);
    }
    /// <summary>
    /// This is the same null guard as ReadClJoinStatusType, applied to ResultCodes at key 66.
    /// </summary>
    internal static object ReadResultCodes(object value, ProtoBuf.ProtoReader source) {
        // A non-null value that cannot be unboxed to ResultCodes, such as a string, throws
        // InvalidCastException in the second branch. Only a null value takes the default path.
        return value==null ? Read(default(caravan.protobuf.messages.ResultCodes), source) : Read((caravan.protobuf.messages.ResultCodes)value, source);
    }

    /// <summary>
    /// This builds the type-to-index table that the Deserialize switch depends on. Indexes run from
    /// 0 to 92 with no gaps, in alphabetical order of the type names, so adding a type in the
    /// middle shifts every later index, and both this table and the switch must change together.
    /// </summary>
    static BackendSerializer() {
        // The capacity of 93 matches the number of entries added below (indexes 0 through 92), so
        // the dictionary never has to grow. It should be raised if types are added.
        knownTypes = new Dictionary<Type,int>(93);
        // Dictionary.Add throws ArgumentException on a duplicate key, so registering the same type
        // twice makes the static constructor fail. After that, every use of BackendSerializer
        // throws TypeInitializationException.
        knownTypes.Add(typeof(caravan.protobuf.messages.AutoLoginIdMessage), 0);
        // Each Add pairs a type with one more than the entry before it, so the number on each line
        // equals how many entries come before it. Here one entry comes first, which gives 1.
        knownTypes.Add(typeof(caravan.protobuf.messages.AutoLoginIdResponseMessage), 1);
        knownTypes.Add(typeof(caravan.protobuf.messages.ChangeNicknameMessage), 2);
        knownTypes.Add(typeof(caravan.protobuf.messages.ChangeNicknameResponseMessage), 3);
        knownTypes.Add(typeof(caravan.protobuf.messages.ChestMetaData), 4);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClClaimMessage), 5);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClClaimResponseMessage), 6);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClGetLeaderboardMessage), 7);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClGetLeaderboardResponseMessage), 8);
        // This sequence sorts letters without regard to case. ClientAssetMetaData at 9 and
        // ClientInfo at 10 come before ClJoinMessage at 11 because i comes before j, even though
        // by character code a capital J sorts before a lowercase i.
        knownTypes.Add(typeof(caravan.protobuf.messages.ClientAssetMetaData), 9);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClientInfo), 10);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClJoinMessage), 11);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClJoinResponseMessage), 12);
        // ClJoinStatusType is registered like a message type, but it is an enum, which is why
        // Deserialize routes key 13 through ReadClJoinStatusType rather than through a direct cast.
        knownTypes.Add(typeof(caravan.protobuf.messages.ClJoinStatusType), 13);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClLeaderboard), 14);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClMember), 15);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClStatusMessage), 16);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClStatusResponseMessage), 17);
        // ClStatusType is an enum, so key 18 is handled by ReadClStatusType.
        knownTypes.Add(typeof(caravan.protobuf.messages.ClStatusType), 18);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClSyncLevelMessage), 19);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClSyncLevelResponseMessage), 20);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClUserScoresMessage), 21);
        knownTypes.Add(typeof(caravan.protobuf.messages.ClUserScoresResponseMessage), 22);
        knownTypes.Add(typeof(caravan.protobuf.messages.CreateSocialUserMessage), 23);
        knownTypes.Add(typeof(caravan.protobuf.messages.CreateSocialUserResponseMessage), 24);
        knownTypes.Add(typeof(caravan.protobuf.messages.DailyClaimMessage), 25);
        knownTypes.Add(typeof(caravan.protobuf.messages.DailyClaimResponseMessage), 26);
        knownTypes.Add(typeof(caravan.protobuf.messages.EventData), 27);
        knownTypes.Add(typeof(caravan.protobuf.messages.FacebookConnectMessage), 28);
        knownTypes.Add(typeof(caravan.protobuf.messages.FacebookConnectResponseMessage), 29);
        knownTypes.Add(typeof(caravan.protobuf.messages.FacebookLeaderboardEntry), 30);
        knownTypes.Add(typeof(caravan.protobuf.messages.FriendScore), 31);
        knownTypes.Add(typeof(caravan.protobuf.messages.FriendsLatestLevelsMessage), 32);
        knownTypes.Add(typeof(caravan.protobuf.messages.FriendsLatestLevelsResponseMessage), 33);
        // Lookups in this table match the exact Type object passed in, so a class derived from one
        // of these registered types is not itself a key and finds no index here.
        knownTypes.Add(typeof(caravan.protobuf.messages.GenericMessage), 34);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetAllLeaderboardsResponseMessage), 35);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetClientAssetsResponseMessage), 36);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetEventsResponseMessage), 37);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetFacebookLeaderboardMessage), 38);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetFacebookLeaderboardResponseMessage), 39);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetFriendsScoresMessage), 40);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetFriendsScoresResponseMessage), 41);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetInfoResponseMessage), 42);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetPlayersLeaderboardResponseMessage), 43);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetServerInfoResponseMessage), 44);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetStarChestResponseMessage), 45);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetTeamInfoMessage), 46);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetTeamInfoResponseMessage), 47);
        knownTypes.Add(typeof(caravan.protobuf.messages.GetTeamLeaderboardResponseMessage), 48);
        knownTypes.Add(typeof(caravan.protobuf.messages.InventoryMetaData), 49);
        knownTypes.Add(typeof(caravan.protobuf.messages.LifeSentMessage), 50);
        knownTypes.Add(typeof(caravan.protobuf.messages.LinkDeviceGenerateTicketResponseMessage), 51);
        knownTypes.Add(typeof(caravan.protobuf.messages.LinkDeviceLoginMessage), 52);
        knownTypes.Add(typeof(caravan.protobuf.messages.LinkDeviceLoginResponseMessage), 53);
        knownTypes.Add(typeof(caravan.protobuf.messages.LoginMessage), 54);
        knownTypes.Add(typeof(caravan.protobuf.messages.LoginResponseMessage), 55);
        knownTypes.Add(typeof(caravan.protobuf.messages.MarkStarChestResponseMessage), 56);
        // MessageTypes is an enum, so key 57 is handled by ReadMessageTypes.
        knownTypes.Add(typeof(caravan.protobuf.messages.MessageTypes), 57);
        // PingResponseMessage follows the enum at 57 and takes 58, so the enum occupies a normal
        // slot in the sequence rather than a separate range.
        knownTypes.Add(typeof(caravan.protobuf.messages.PingResponseMessage), 58);
        knownTypes.Add(typeof(caravan.protobuf.messages.PlayersLeaderboardEntry), 59);
        knownTypes.Add(typeof(caravan.protobuf.messages.RemoteCoins), 60);
        knownTypes.Add(typeof(caravan.protobuf.messages.RemoteConfigData), 61);
        knownTypes.Add(typeof(caravan.protobuf.messages.RemotePurchase), 62);
        knownTypes.Add(typeof(caravan.protobuf.messages.RemoteSaleData), 63);
        // Request at 64 and Response at 65 share a prefix and differ at the third letter, where q
        // comes before s, which fixes their order.
        knownTypes.Add(typeof(caravan.protobuf.messages.Request), 64);
        knownTypes.Add(typeof(caravan.protobuf.messages.Response), 65);
        // ResultCodes is an enum, so key 66 is handled by ReadResultCodes.
        knownTypes.Add(typeof(caravan.protobuf.messages.ResultCodes), 66);
        knownTypes.Add(typeof(caravan.protobuf.messages.SendLogFileMessage), 67);
        knownTypes.Add(typeof(caravan.protobuf.messages.SendTicketMessage), 68);
        knownTypes.Add(typeof(caravan.protobuf.messages.StClaimMessage), 69);
        knownTypes.Add(typeof(caravan.protobuf.messages.StClaimResponseMessage), 70);
        knownTypes.Add(typeof(caravan.protobuf.messages.StMemberInfo), 71);
        knownTypes.Add(typeof(caravan.protobuf.messages.StStatusMessage), 72);
        knownTypes.Add(typeof(caravan.protobuf.messages.StStatusResponseMessage), 73);
        // SyncChestMessage through SyncStarChestResponseMessage occupy 74 to 80 as one run.
        // Inserting another Sync type among them would move every later index upward, including
        // those of the Tc, Team and User types that follow.
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncChestMessage), 74);
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncFullMessage), 75);
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncFullResponseMessage), 76);
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncInventoryMessage), 77);
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncInventoryResponseMessage), 78);
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncLevelMessage), 79);
        knownTypes.Add(typeof(caravan.protobuf.messages.SyncStarChestResponseMessage), 80);
        knownTypes.Add(typeof(caravan.protobuf.messages.TcClaimMessage), 81);
        knownTypes.Add(typeof(caravan.protobuf.messages.TcClaimResponseMessage), 82);
        knownTypes.Add(typeof(caravan.protobuf.messages.TcMemberInfo), 83);
        knownTypes.Add(typeof(caravan.protobuf.messages.TcStatusMessage), 84);
        knownTypes.Add(typeof(caravan.protobuf.messages.TcStatusResponseMessage), 85);
        knownTypes.Add(typeof(caravan.protobuf.messages.TeamInfo), 86);
        knownTypes.Add(typeof(caravan.protobuf.messages.TeamLeaderboardEntryData), 87);
        knownTypes.Add(typeof(caravan.protobuf.messages.TeamMemberInfo), 88);
        knownTypes.Add(typeof(caravan.protobuf.messages.UserLevelProgressMetaData), 89);
        knownTypes.Add(typeof(caravan.protobuf.messages.UserMetaData), 90);
        knownTypes.Add(typeof(caravan.protobuf.messages.ValidatePaymentMessage), 91);
        // After this line the table holds 93 entries, indexes 0 through 92, which is exactly the
        // initial capacity. The switch in Deserialize has one case for each of these values and
        // none beyond them.
        knownTypes.Add(typeof(caravan.protobuf.messages.ValidatePaymentResponseMessage), 92);
    }
}
