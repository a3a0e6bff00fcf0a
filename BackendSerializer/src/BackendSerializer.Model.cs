/*
 * Writes and reads the backend's protobuf messages by hand through protobuf-net's ProtoWriter and
 * ProtoReader, with one static Read and Write overload per contract, picked by the static type of
 * its argument. Command uses one shared instance to serialize a request into
 * GenericMessage.message and to decode the reply body by its reply type. Each Write checks
 * required references with ThrowIfMissing before their header, leaves optional fields off at their
 * default, and wraps nested messages in StartSubItem and EndSubItem. Each Read loops over field
 * headers until 0 and merges into the object it is given. Enums are checked against fixed number
 * sets both ways.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using caravan.protobuf.messages;
/// <summary>
/// The other half of the precompiled model: the type table, the key lookup, the write switch, and a
/// Read and a Write per registered type. Fields are written in field-number order; the fields that
/// a contract does not know are kept in its extension object and written back after its own.
/// </summary>
public sealed partial class BackendSerializer {
    /// <summary>
    /// Maps each registered contract type to the key that Serialize switches on, so the number a
    /// type gets here has to be the case that casts to that same type; a type absent from the table
    /// has no key.
    /// </summary>
    private static readonly Dictionary<Type,int> knownTypes;

    protected override int GetKeyImpl(Type key) {
        // The dictionary matches the exact Type, so a subclass of a listed contract is not found
        // and gets -1 like any unknown type; protobuf-net reads -1 as a type this model does not
        // know.
        int index;
        return knownTypes.TryGetValue(key, out index) ? index : -1;
    }

    /// <summary>
    /// Casts the boxed value to the contract its key names and hands it to the matching Write
    /// overload, which the compiler picks by that cast type. A key outside 0 to 92 matches no case
    /// and returns having written nothing. A value whose type differs from the key's contract makes
    /// the cast throw InvalidCastException.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest) {
        switch(key) {
        case 0: Write((AutoLoginIdMessage)value, dest); return;
        case 1: Write((AutoLoginIdResponseMessage)value, dest); return;
        case 2: Write((ChangeNicknameMessage)value, dest); return;
        case 3: Write((ChangeNicknameResponseMessage)value, dest); return;
        case 4: Write((ChestMetaData)value, dest); return;
        case 5: Write((ClClaimMessage)value, dest); return;
        case 6: Write((ClClaimResponseMessage)value, dest); return;
        case 7: Write((ClGetLeaderboardMessage)value, dest); return;
        case 8: Write((ClGetLeaderboardResponseMessage)value, dest); return;
        case 9: Write((ClientAssetMetaData)value, dest); return;
        case 10: Write((ClientInfo)value, dest); return;
        case 11: Write((ClJoinMessage)value, dest); return;
        case 12: Write((ClJoinResponseMessage)value, dest); return;
        // Cases 13, 18, 57 and 66 unbox an enum. Their Write overloads emit only the number, with
        // no field header of their own, since the callers in this file write the header first.
        case 13: Write((ClJoinStatusType)value, dest); return;
        case 14: Write((ClLeaderboard)value, dest); return;
        case 15: Write((ClMember)value, dest); return;
        case 16: Write((ClStatusMessage)value, dest); return;
        case 17: Write((ClStatusResponseMessage)value, dest); return;
        case 18: Write((ClStatusType)value, dest); return;
        case 19: Write((ClSyncLevelMessage)value, dest); return;
        case 20: Write((ClSyncLevelResponseMessage)value, dest); return;
        case 21: Write((ClUserScoresMessage)value, dest); return;
        case 22: Write((ClUserScoresResponseMessage)value, dest); return;
        case 23: Write((CreateSocialUserMessage)value, dest); return;
        case 24: Write((CreateSocialUserResponseMessage)value, dest); return;
        case 25: Write((DailyClaimMessage)value, dest); return;
        case 26: Write((DailyClaimResponseMessage)value, dest); return;
        case 27: Write((EventData)value, dest); return;
        case 28: Write((FacebookConnectMessage)value, dest); return;
        case 29: Write((FacebookConnectResponseMessage)value, dest); return;
        case 30: Write((FacebookLeaderboardEntry)value, dest); return;
        case 31: Write((FriendScore)value, dest); return;
        case 32: Write((FriendsLatestLevelsMessage)value, dest); return;
        case 33: Write((FriendsLatestLevelsResponseMessage)value, dest); return;
        case 34: Write((GenericMessage)value, dest); return;
        case 35: Write((GetAllLeaderboardsResponseMessage)value, dest); return;
        case 36: Write((GetClientAssetsResponseMessage)value, dest); return;
        case 37: Write((GetEventsResponseMessage)value, dest); return;
        case 38: Write((GetFacebookLeaderboardMessage)value, dest); return;
        case 39: Write((GetFacebookLeaderboardResponseMessage)value, dest); return;
        case 40: Write((GetFriendsScoresMessage)value, dest); return;
        case 41: Write((GetFriendsScoresResponseMessage)value, dest); return;
        case 42: Write((GetInfoResponseMessage)value, dest); return;
        case 43: Write((GetPlayersLeaderboardResponseMessage)value, dest); return;
        case 44: Write((GetServerInfoResponseMessage)value, dest); return;
        case 45: Write((GetStarChestResponseMessage)value, dest); return;
        case 46: Write((GetTeamInfoMessage)value, dest); return;
        case 47: Write((GetTeamInfoResponseMessage)value, dest); return;
        case 48: Write((GetTeamLeaderboardResponseMessage)value, dest); return;
        case 49: Write((InventoryMetaData)value, dest); return;
        case 50: Write((LifeSentMessage)value, dest); return;
        case 51: Write((LinkDeviceGenerateTicketResponseMessage)value, dest); return;
        case 52: Write((LinkDeviceLoginMessage)value, dest); return;
        case 53: Write((LinkDeviceLoginResponseMessage)value, dest); return;
        case 54: Write((LoginMessage)value, dest); return;
        case 55: Write((LoginResponseMessage)value, dest); return;
        case 56: Write((MarkStarChestResponseMessage)value, dest); return;
        case 57: Write((MessageTypes)value, dest); return;
        case 58: Write((PingResponseMessage)value, dest); return;
        case 59: Write((PlayersLeaderboardEntry)value, dest); return;
        case 60: Write((RemoteCoins)value, dest); return;
        case 61: Write((RemoteConfigData)value, dest); return;
        case 62: Write((RemotePurchase)value, dest); return;
        case 63: Write((RemoteSaleData)value, dest); return;
        case 64: Write((Request)value, dest); return;
        case 65: Write((Response)value, dest); return;
        case 66: Write((ResultCodes)value, dest); return;
        case 67: Write((SendLogFileMessage)value, dest); return;
        case 68: Write((SendTicketMessage)value, dest); return;
        case 69: Write((StClaimMessage)value, dest); return;
        case 70: Write((StClaimResponseMessage)value, dest); return;
        case 71: Write((StMemberInfo)value, dest); return;
        case 72: Write((StStatusMessage)value, dest); return;
        case 73: Write((StStatusResponseMessage)value, dest); return;
        case 74: Write((SyncChestMessage)value, dest); return;
        case 75: Write((SyncFullMessage)value, dest); return;
        case 76: Write((SyncFullResponseMessage)value, dest); return;
        case 77: Write((SyncInventoryMessage)value, dest); return;
        case 78: Write((SyncInventoryResponseMessage)value, dest); return;
        case 79: Write((SyncLevelMessage)value, dest); return;
        case 80: Write((SyncStarChestResponseMessage)value, dest); return;
        case 81: Write((TcClaimMessage)value, dest); return;
        case 82: Write((TcClaimResponseMessage)value, dest); return;
        case 83: Write((TcMemberInfo)value, dest); return;
        case 84: Write((TcStatusMessage)value, dest); return;
        case 85: Write((TcStatusResponseMessage)value, dest); return;
        case 86: Write((TeamInfo)value, dest); return;
        case 87: Write((TeamLeaderboardEntryData)value, dest); return;
        case 88: Write((TeamMemberInfo)value, dest); return;
        case 89: Write((UserLevelProgressMetaData)value, dest); return;
        case 90: Write((UserMetaData)value, dest); return;
        case 91: Write((ValidatePaymentMessage)value, dest); return;
        case 92: Write((ValidatePaymentResponseMessage)value, dest); return;
        }
    }

    /// <summary>
    /// A required reference member has no value to put on the wire, so the write fails.
    /// </summary>
    private static void ThrowIfMissing(object value, string member) {
        // Callers run this before the field's own header, so when it throws, the fields written
        // earlier stay written and nothing of this field is. The message names the contract and
        // member, for example "Required member TeamInfo.badge is null".
        if(value == null) throw new ProtoException("Required member " + member + " is null");
    }

    /// <summary>
    /// A contract with no fields of its own keeps every field it reads in its extension object.
    /// </summary>
    private static T ReadUnknownFields<T>(T obj, ProtoReader source) where T : IExtensible {
        while(source.ReadFieldHeader() > 0) source.AppendExtensionData(obj);
        // ReadFieldHeader gives 0 at the end of the input or of the enclosing length-limited
        // sub-item, which ends the loop. Because obj is the object passed in when there is one,
        // reading into an existing object appends to its extension data instead of replacing it.
        return obj;
    }

    /// <summary>
    /// Contracts without typed fields pair ReadUnknownFields with a Write that only emits extension
    /// data, so the bytes read come out again in the same order. The ?? makes a new object only
    /// when the caller passes null; a sub-message read passes the current value, so a repeated
    /// field merges.
    /// </summary>
    private static AutoLoginIdMessage Read(AutoLoginIdMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new AutoLoginIdMessage(), source); }
    private static void Write(AutoLoginIdMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static AutoLoginIdResponseMessage Read(AutoLoginIdResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new AutoLoginIdResponseMessage(), source); }
    private static void Write(AutoLoginIdResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    /// <summary>
    /// Each full Read merges into the object it is given, or into a new one for null. A singular
    /// field seen twice keeps the later value, as protobuf's merge rule asks. A repeated field adds
    /// another entry, and a field number with no case goes to the extension object.
    /// </summary>
    private static ChangeNicknameMessage Read(ChangeNicknameMessage obj, ProtoReader source) {
        if(obj == null) obj = new ChangeNicknameMessage();
        int field;
        // The assignment in the loop test reads each header once and keeps its number for the
        // switch. The reader also records the wire type, which the value reads below check.
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // ReadString expects the length-delimited wire type and throws on any other, so a
            // nickname sent as a number fails the whole read.
            case 1: obj.nickname = source.ReadString(); break;
            // Copying unknown fields instead of skipping them lets a field with no case here
            // survive a read and come out again at the end of the next Write.
            default: source.AppendExtensionData(obj); break;
            }
        }
        // The same object comes back, so a caller that passed one may ignore the result, while a
        // caller that passed null must use it.
        return obj;
    }

    private static void Write(ChangeNicknameMessage obj, ProtoWriter dest) {
        // nickname is required: null throws, but an empty string is still written as a header and
        // a zero length, 0A 00, unlike the optional strings elsewhere that skip empty values.
        ThrowIfMissing(obj.nickname, "ChangeNicknameMessage.nickname");
        // A header packs the field number and wire type as (number << 3) | type, with Variant 0
        // and String 2, so field 1 as a string is 0x0A and field 2 as a string is 0x12.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(obj.nickname, dest);
        // Extension data always goes after the known fields, so an unknown field that sat between
        // known ones on read is moved to the end on write; protobuf readers accept fields in any
        // order, so the content is the same.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ChangeNicknameResponseMessage Read(ChangeNicknameResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ChangeNicknameResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.error = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ChangeNicknameResponseMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // error has no zero check, so 0 is written too, as 08 00. A negative value such as -1
        // takes ten bytes, since an int32 varint is sign-extended to 64 bits before encoding.
        ProtoWriter.WriteInt32(obj.error, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ChestMetaData Read(ChestMetaData obj, ProtoReader source) {
        if(obj == null) obj = new ChestMetaData();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.toonChest = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ChestMetaData obj, ProtoWriter dest) {
        // toonChest is optional and left off at 0. A reader that sees no field 1 keeps whatever
        // toonChest its object held before, since the Read above only assigns on field 1.
        if(obj.toonChest != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.toonChest, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClClaimMessage Read(ClClaimMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClClaimMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.ClId = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClClaimMessage obj, ProtoWriter dest) {
        // ClId is required and always written. A ClId of 300 goes out as 08 AC 02: the header for
        // field 1 as a varint, then 300 in 7-bit groups, low group first, with the high bit
        // marking that more bytes follow.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.ClId, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClClaimResponseMessage Read(ClClaimResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClClaimResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.success = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClClaimResponseMessage obj, ProtoWriter dest) {
        // success is an int, not a bool, and is always written, so a 0 still costs its two bytes,
        // 08 00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.success, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClGetLeaderboardMessage Read(ClGetLeaderboardMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClGetLeaderboardMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.groupId = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClGetLeaderboardMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.groupId, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClGetLeaderboardResponseMessage Read(ClGetLeaderboardResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClGetLeaderboardResponseMessage();
        int field;
        // One token variable serves every sub-item in the loop, since each sub-item is ended
        // before the next header is read.
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                // StartSubItem reads the length prefix and limits the reader to that many bytes,
                // so the nested Read's loop stops at the board's end. EndSubItem then gives back
                // the outer limit, so reading goes on after the board.
                token = ProtoReader.StartSubItem(source);
                // Passing the board already held merges a repeated field 1 into it instead of
                // replacing it, so members from both copies add up.
                obj.leaderboard = Read(obj.leaderboard, source);
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClGetLeaderboardResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // The board is required here, so a null board throws before field 1's header goes out, and
        // the message has no bytes of it.
        ThrowIfMissing(obj.leaderboard, "ClGetLeaderboardResponseMessage.leaderboard");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        // The token lets the writer put the board's byte length in front of its body. A board with
        // groupId 7 and no members is 08 07 inside, so the field is written as 0A 02 08 07.
        token = ProtoWriter.StartSubItem(obj.leaderboard, dest);
        Write(obj.leaderboard, dest);
        ProtoWriter.EndSubItem(token, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the three asset strings in whatever order they arrive; each case overwrites, so a
    /// repeated url keeps the last one.
    /// </summary>
    private static ClientAssetMetaData Read(ClientAssetMetaData obj, ProtoReader source) {
        if(obj == null) obj = new ClientAssetMetaData();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.name = source.ReadString(); break;
            case 2: obj.url = source.ReadString(); break;
            case 3: obj.meta = source.ReadString(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClientAssetMetaData obj, ProtoWriter dest) {
        // Optional strings are left off when null or empty, so a reader cannot tell an empty name
        // from an absent one; either way the Read above leaves name as it was.
        if(obj.name != null && obj.name != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(obj.name, dest);
        }
        if(obj.url != null && obj.url != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(obj.url, dest);
        }
        if(obj.meta != null && obj.meta != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(obj.meta, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClientInfo Read(ClientInfo obj, ProtoReader source) {
        if(obj == null) obj = new ClientInfo();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.clientVersion = source.ReadInt32(); break;
            case 2: obj.maxLevel = source.ReadInt32(); break;
            case 3: obj.forceMinAndroidVersion = source.ReadInt32(); break;
            case 4: obj.forceMinIOSVersion = source.ReadInt32(); break;
            case 5: obj.forceMinAmazonVersion = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClientInfo obj, ProtoWriter dest) {
        // clientVersion and maxLevel are required and written even at 0, while each of the three
        // force-min versions is written only when non-zero. An all-zero ClientInfo with no
        // extension data is therefore four bytes: 08 00 10 00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.clientVersion, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.maxLevel, dest);
        if(obj.forceMinAndroidVersion != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.forceMinAndroidVersion, dest);
        }
        if(obj.forceMinIOSVersion != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.forceMinIOSVersion, dest);
        }
        if(obj.forceMinAmazonVersion != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.forceMinAmazonVersion, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClJoinMessage Read(ClJoinMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClJoinMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.ClId = source.ReadInt32(); break;
            case 2: obj.nickname = source.ReadString(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClJoinMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.ClId, dest);
        // nickname is optional here, unlike in ChangeNicknameMessage and CreateSocialUserMessage,
        // so a null or empty nickname leaves field 2 off instead of throwing.
        if(obj.nickname != null && obj.nickname != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(obj.nickname, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClJoinResponseMessage Read(ClJoinResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClJoinResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // status is an enum carried as a bare varint, so it needs no sub-item. Passing
            // obj.status gives the enum Read its current value, which it returns only on the path
            // after ThrowEnumException.
            case 1: obj.status = Read(obj.status, source); break;
            case 2:
                token = ProtoReader.StartSubItem(source);
                obj.leaderboard = Read(obj.leaderboard, source);
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClJoinResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // status is always written, even at its zero value, with the Variant wire type. The enum
        // writer adds only the number and throws for anything outside 0 to 2.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        Write(obj.status, dest);
        // leaderboard is optional in this reply, while ClGetLeaderboardResponseMessage and
        // ClSyncLevelResponseMessage require theirs.
        if(obj.leaderboard != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.leaderboard, dest);
            Write(obj.leaderboard, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClJoinStatusType Read(ClJoinStatusType value, ProtoReader source) {
        // ReadInt32 takes the raw varint, so the check below sees the exact number sent.
        int wireValue = source.ReadInt32();
        switch(wireValue) {
        // Wire values 0, 1 and 2 convert by a plain cast. Any other number goes to
        // ThrowEnumException, which throws a ProtoException, so the return below is not reached.
        case 0: case 1: case 2: return (ClJoinStatusType)wireValue;
        }
        source.ThrowEnumException(typeof(ClJoinStatusType), wireValue);
        return value;
    }

    private static void Write(ClJoinStatusType value, ProtoWriter dest) {
        // Casting to int first means a number outside 0 to 2, named or not, reaches
        // ThrowEnumException instead of going onto the wire.
        switch((int)value) {
        case 0: case 1: case 2: ProtoWriter.WriteInt32((int)value, dest); return;
        }
        ProtoWriter.ThrowEnumException(dest, value);
    }

    private static ClLeaderboard Read(ClLeaderboard obj, ProtoReader source) {
        if(obj == null) obj = new ClLeaderboard();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.groupId = source.ReadInt32(); break;
            case 2:
                token = ProtoReader.StartSubItem(source);
                // Each field-2 occurrence is one member, read into a fresh object by passing
                // default and then appended. Members keep wire order, and two entries are never
                // merged into one.
                obj.members.Add(Read(default(ClMember), source));
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClLeaderboard obj, ProtoWriter dest) {
        SubItemToken token;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.groupId, dest);
        // Each member gets its own field-2 header and length prefix. An empty list writes nothing
        // for field 2, so a board with groupId 0 and no members is just 08 00.
        foreach(var item in obj.members) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClMember Read(ClMember obj, ProtoReader source) {
        if(obj == null) obj = new ClMember();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.id = source.ReadString(); break;
            case 2: obj.nickname = source.ReadString(); break;
            case 3: obj.score = source.ReadInt32(); break;
            // enterDate is the one 64-bit field of a member; ReadInt64 keeps values beyond the
            // int32 range.
            case 4: obj.enterDate = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClMember obj, ProtoWriter dest) {
        // id and nickname are each checked just before their own field. A null nickname therefore
        // throws after id is already written, while a null id throws before anything of the member
        // is out.
        ThrowIfMissing(obj.id, "ClMember.id");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(obj.id, dest);
        ThrowIfMissing(obj.nickname, "ClMember.nickname");
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(obj.nickname, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.score, dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // enterDate goes out as an int64 varint, seven bits per byte: 1,000,000,000 needs 30 bits
        // and so five bytes, and any negative value takes ten.
        ProtoWriter.WriteInt64(obj.enterDate, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClStatusMessage Read(ClStatusMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClStatusMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.maxLevel = source.ReadInt32(); break;
            case 2: obj.groupId = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClStatusMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.maxLevel, dest);
        // groupId is optional and left off at 0, while maxLevel is written even at 0, so maxLevel
        // 12 with groupId 0 gives just 08 0C.
        if(obj.groupId != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.groupId, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClStatusResponseMessage Read(ClStatusResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClStatusResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.status = Read(obj.status, source); break;
            case 2: obj.ClId = source.ReadInt32(); break;
            // duration is 64-bit while ClId beside it is 32-bit; both are varints on the wire.
            case 3: obj.duration = source.ReadInt64(); break;
            case 4:
                token = ProtoReader.StartSubItem(source);
                obj.leaderboard = Read(obj.leaderboard, source);
                ProtoReader.EndSubItem(token, source);
                break;
            // levels and rewards arrive as plain strings; any structure inside them is not parsed
            // here.
            case 5: obj.levels = source.ReadString(); break;
            case 6: obj.rewards = source.ReadString(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClStatusResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // status is always written. Every later field goes out only when it holds something: a
        // non-zero number, a non-null board or a non-empty string. A bare status reply is
        // therefore two bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        Write(obj.status, dest);
        if(obj.ClId != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.ClId, dest);
        }
        if(obj.duration != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(obj.duration, dest);
        }
        if(obj.leaderboard != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.leaderboard, dest);
            Write(obj.leaderboard, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.levels != null && obj.levels != "") {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(obj.levels, dest);
        }
        if(obj.rewards != null && obj.rewards != "") {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(obj.rewards, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClStatusType Read(ClStatusType value, ProtoReader source) {
        int wireValue = source.ReadInt32();
        switch(wireValue) {
        // ClStatusType accepts one more value than ClJoinStatusType, 0 to 3, on read and on write
        // alike.
        case 0: case 1: case 2: case 3: return (ClStatusType)wireValue;
        }
        source.ThrowEnumException(typeof(ClStatusType), wireValue);
        return value;
    }

    private static void Write(ClStatusType value, ProtoWriter dest) {
        switch((int)value) {
        case 0: case 1: case 2: case 3: ProtoWriter.WriteInt32((int)value, dest); return;
        }
        ProtoWriter.ThrowEnumException(dest, value);
    }

    private static ClSyncLevelMessage Read(ClSyncLevelMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClSyncLevelMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.index = source.ReadInt32(); break;
            case 2: obj.levelId = source.ReadInt32(); break;
            case 3: obj.ClId = source.ReadInt32(); break;
            case 4: obj.star = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClSyncLevelMessage obj, ProtoWriter dest) {
        // index, levelId and ClId are always written, and star only when non-zero. Index 2,
        // levelId 15, ClId 1 and star 0 give 08 02 10 0F 18 01, six bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.index, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.levelId, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.ClId, dest);
        if(obj.star != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.star, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClSyncLevelResponseMessage Read(ClSyncLevelResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClSyncLevelResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                obj.leaderboard = Read(obj.leaderboard, source);
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClSyncLevelResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // The board is required, as in ClGetLeaderboardResponseMessage, so this message cannot be
        // written without one; the check runs before any byte of it.
        ThrowIfMissing(obj.leaderboard, "ClSyncLevelResponseMessage.leaderboard");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        token = ProtoWriter.StartSubItem(obj.leaderboard, dest);
        Write(obj.leaderboard, dest);
        ProtoWriter.EndSubItem(token, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClUserScoresMessage Read(ClUserScoresMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClUserScoresMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                // Field 1 may arrive packed, as one length-delimited block of varints, or as
                // separate varint fields. Both forms add to idList in wire order, and a message
                // that mixes the two is read as well.
                if(source.WireType == WireType.String) {
                    // The packed block is opened as a sub-item so HasSubValue stops at its end.
                    // Ids 1 and 2 packed arrive as 0A 02 01 02, where the 02 is the block's length
                    // in bytes.
                    SubItemToken packed = ProtoReader.StartSubItem(source);
                    while(ProtoReader.HasSubValue(WireType.Variant, source)) obj.idList.Add(source.ReadInt64());
                    ProtoReader.EndSubItem(packed, source);
                } else obj.idList.Add(source.ReadInt64());
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClUserScoresMessage obj, ProtoWriter dest) {
        // Write always uses the unpacked form, one header per id, so ids 1 and 2 become 08 01 08
        // 02, which the packed-aware Read above also accepts; an empty list writes nothing.
        foreach(var item in obj.idList) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(item, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ClUserScoresResponseMessage Read(ClUserScoresResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ClUserScoresResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                // Members are read fresh and appended, as in ClLeaderboard, so a repeated id stays
                // as separate entries.
                obj.member.Add(Read(default(ClMember), source));
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ClUserScoresResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        foreach(var item in obj.member) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static CreateSocialUserMessage Read(CreateSocialUserMessage obj, ProtoReader source) {
        if(obj == null) obj = new CreateSocialUserMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.nickname = source.ReadString(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(CreateSocialUserMessage obj, ProtoWriter dest) {
        // A null nickname throws before any byte is written, while an empty string goes out as 0A
        // 00.
        ThrowIfMissing(obj.nickname, "CreateSocialUserMessage.nickname");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(obj.nickname, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static CreateSocialUserResponseMessage Read(CreateSocialUserResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new CreateSocialUserResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.error = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(CreateSocialUserResponseMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.error, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static DailyClaimMessage Read(DailyClaimMessage obj, ProtoReader source) {
        if(obj == null) obj = new DailyClaimMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.duration = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(DailyClaimMessage obj, ProtoWriter dest) {
        // duration is a required int64 and always written, so 0 still costs 08 00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.duration, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static DailyClaimResponseMessage Read(DailyClaimResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new DailyClaimResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.success = source.ReadInt32(); break;
            case 2: obj.dailyBonus = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(DailyClaimResponseMessage obj, ProtoWriter dest) {
        // success and dailyBonus are both always written, each even at 0, so this reply is never
        // shorter than four bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.success, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.dailyBonus, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static EventData Read(EventData obj, ProtoReader source) {
        if(obj == null) obj = new EventData();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // id and duration are read as 64-bit, and the level, filter and version fields as
            // 32-bit. On the wire all are varints, so small values take the same bytes either way.
            case 1: obj.id = source.ReadInt64(); break;
            case 2: obj.type = source.ReadInt32(); break;
            case 3: obj.duration = source.ReadInt64(); break;
            case 4: obj.minLevel = source.ReadInt32(); break;
            case 5: obj.maxLevel = source.ReadInt32(); break;
            case 6: obj.filter = source.ReadInt32(); break;
            case 7: obj.data = source.ReadString(); break;
            case 8: obj.version = source.ReadInt32(); break;
            case 9: obj.minClientVersion = source.ReadInt32(); break;
            case 10: obj.maxClientVersion = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    /// <summary>
    /// Fields 1 to 8 are required and always written; only the client-version bounds, 9 and 10, are
    /// left off at 0. An event with all-zero numbers still writes 08 00 through 30 00 for its first
    /// six fields.
    /// </summary>
    private static void Write(EventData obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.type, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.duration, dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.minLevel, dest);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.maxLevel, dest);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.filter, dest);
        // data is checked in place, after fields 1 to 6 are written, so a null data throws midway
        // through the event rather than before it.
        ThrowIfMissing(obj.data, "EventData.data");
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        ProtoWriter.WriteString(obj.data, dest);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.version, dest);
        if(obj.minClientVersion != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.minClientVersion, dest);
        }
        if(obj.maxClientVersion != 0) {
            // Field 10's header is 0x50, (10 << 3) | 0; field numbers up to 15 keep every header
            // here to one byte.
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.maxClientVersion, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static FacebookConnectMessage Read(FacebookConnectMessage obj, ProtoReader source) {
        if(obj == null) obj = new FacebookConnectMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.fbToken = source.ReadString(); break;
            case 2: obj.autoLoginId = source.ReadString(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(FacebookConnectMessage obj, ProtoWriter dest) {
        // fbToken is required and autoLoginId is optional, so a connect with no auto-login id
        // writes just field 1, and a null token throws before any byte.
        ThrowIfMissing(obj.fbToken, "FacebookConnectMessage.fbToken");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(obj.fbToken, dest);
        if(obj.autoLoginId != null && obj.autoLoginId != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(obj.autoLoginId, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static FacebookConnectResponseMessage Read(FacebookConnectResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new FacebookConnectResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                // user is merged into any object already held, so a repeated field 1 combines both
                // copies, with later scalar values winning.
                obj.user = Read(obj.user, source);
                ProtoReader.EndSubItem(token, source);
                break;
            case 2: obj.newFBUser = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(FacebookConnectResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // user is optional and newFBUser is left off at 0, so a reply with neither writes no bytes
        // beyond its extension data.
        if(obj.user != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.user, dest);
            Write(obj.user, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.newFBUser != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.newFBUser, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// An entry has no typed fields, so its content is reachable only through its extension data.
    /// </summary>
    private static FacebookLeaderboardEntry Read(FacebookLeaderboardEntry obj, ProtoReader source) { return ReadUnknownFields(obj ?? new FacebookLeaderboardEntry(), source); }
    private static void Write(FacebookLeaderboardEntry obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static FriendScore Read(FriendScore obj, ProtoReader source) {
        if(obj == null) obj = new FriendScore();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.facebookId = source.ReadString(); break;
            case 2: obj.score = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(FriendScore obj, ProtoWriter dest) {
        // facebookId is required and score is always written, so a score of 0 is still sent: an id
        // "abc" with score 0 is 0A 03 61 62 63 10 00.
        ThrowIfMissing(obj.facebookId, "FriendScore.facebookId");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(obj.facebookId, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.score, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static FriendsLatestLevelsMessage Read(FriendsLatestLevelsMessage obj, ProtoReader source) {
        if(obj == null) obj = new FriendsLatestLevelsMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // Each field-1 string is one id, appended in order. Strings are never packed in
            // protobuf, so no packed branch like the one in ClUserScoresMessage is needed.
            case 1: obj.fbIdList.Add(source.ReadString()); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(FriendsLatestLevelsMessage obj, ProtoWriter dest) {
        // An empty id list writes nothing but extension data, and the Read above then adds no ids.
        foreach(var item in obj.fbIdList) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(item, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static FriendsLatestLevelsResponseMessage Read(FriendsLatestLevelsResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new FriendsLatestLevelsResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                // Each score entry is read fresh and appended, so two entries with the same
                // facebookId stay separate in latestLevels.
                obj.latestLevels.Add(Read(default(FriendScore), source));
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(FriendsLatestLevelsResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        foreach(var item in obj.latestLevels) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// GenericMessage is the envelope Command builds around each request: Read fills type, payload
    /// and result, and Write sends them in that field order.
    /// </summary>
    private static GenericMessage Read(GenericMessage obj, ProtoReader source) {
        if(obj == null) obj = new GenericMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // type is a bare enum varint; a number other than 0 or 1 throws and fails the whole
            // GenericMessage read.
            case 1: obj.type = Read(obj.type, source); break;
            // AppendBytes adds to any bytes already in message, so a repeated field 2 concatenates
            // instead of replacing. Command.ProcessResponse later decodes these bytes with its
            // reply type, using an empty array when none came.
            case 2: obj.message = ProtoReader.AppendBytes(obj.message, source); break;
            // result is only assigned when field 3 is present; without it, the object keeps the
            // result it already had.
            case 3: obj.result = Read(obj.result, source); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(GenericMessage obj, ProtoWriter dest) {
        // type is always written and must be 0 or 1, or the enum writer throws before the payload
        // goes out.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        Write(obj.type, dest);
        // message goes out whenever it is non-null, even empty. Type 1, a three-byte payload and a
        // success result give 08 01 12 03 followed by the three bytes, seven bytes in all.
        if(obj.message != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteBytes(obj.message, dest);
        }
        // RESULT_SUCCESS is the one result left off the wire; any other code is written as field 3
        // through the enum writer, which throws above 8.
        if(obj.result != ResultCodes.RESULT_SUCCESS) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            Write(obj.result, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// These response contracts have no typed fields either, so each one's whole body stays as
    /// extension data and goes back out unchanged.
    /// </summary>
    private static GetAllLeaderboardsResponseMessage Read(GetAllLeaderboardsResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetAllLeaderboardsResponseMessage(), source); }
    private static void Write(GetAllLeaderboardsResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetClientAssetsResponseMessage Read(GetClientAssetsResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetClientAssetsResponseMessage(), source); }
    private static void Write(GetClientAssetsResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetEventsResponseMessage Read(GetEventsResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetEventsResponseMessage(), source); }
    private static void Write(GetEventsResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetFacebookLeaderboardMessage Read(GetFacebookLeaderboardMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetFacebookLeaderboardMessage(), source); }
    private static void Write(GetFacebookLeaderboardMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetFacebookLeaderboardResponseMessage Read(GetFacebookLeaderboardResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetFacebookLeaderboardResponseMessage(), source); }
    private static void Write(GetFacebookLeaderboardResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetFriendsScoresMessage Read(GetFriendsScoresMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetFriendsScoresMessage(), source); }
    private static void Write(GetFriendsScoresMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetFriendsScoresResponseMessage Read(GetFriendsScoresResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetFriendsScoresResponseMessage(), source); }
    private static void Write(GetFriendsScoresResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetInfoResponseMessage Read(GetInfoResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetInfoResponseMessage(), source); }
    private static void Write(GetInfoResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetPlayersLeaderboardResponseMessage Read(GetPlayersLeaderboardResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetPlayersLeaderboardResponseMessage(), source); }
    private static void Write(GetPlayersLeaderboardResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetServerInfoResponseMessage Read(GetServerInfoResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetServerInfoResponseMessage(), source); }
    private static void Write(GetServerInfoResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetStarChestResponseMessage Read(GetStarChestResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetStarChestResponseMessage(), source); }
    private static void Write(GetStarChestResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetTeamInfoMessage Read(GetTeamInfoMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetTeamInfoMessage(), source); }
    private static void Write(GetTeamInfoMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetTeamInfoResponseMessage Read(GetTeamInfoResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetTeamInfoResponseMessage(), source); }
    private static void Write(GetTeamInfoResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static GetTeamLeaderboardResponseMessage Read(GetTeamLeaderboardResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new GetTeamLeaderboardResponseMessage(), source); }
    private static void Write(GetTeamLeaderboardResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static InventoryMetaData Read(InventoryMetaData obj, ProtoReader source) { return ReadUnknownFields(obj ?? new InventoryMetaData(), source); }
    private static void Write(InventoryMetaData obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static LifeSentMessage Read(LifeSentMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new LifeSentMessage(), source); }
    private static void Write(LifeSentMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static LinkDeviceGenerateTicketResponseMessage Read(LinkDeviceGenerateTicketResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new LinkDeviceGenerateTicketResponseMessage(), source); }
    private static void Write(LinkDeviceGenerateTicketResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static LinkDeviceLoginMessage Read(LinkDeviceLoginMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new LinkDeviceLoginMessage(), source); }
    private static void Write(LinkDeviceLoginMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static LinkDeviceLoginResponseMessage Read(LinkDeviceLoginResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new LinkDeviceLoginResponseMessage(), source); }
    private static void Write(LinkDeviceLoginResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static LoginMessage Read(LoginMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new LoginMessage(), source); }
    private static void Write(LoginMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static LoginResponseMessage Read(LoginResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new LoginResponseMessage(), source); }
    private static void Write(LoginResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static MarkStarChestResponseMessage Read(MarkStarChestResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new MarkStarChestResponseMessage(), source); }
    private static void Write(MarkStarChestResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static MessageTypes Read(MessageTypes value, ProtoReader source) {
        int wireValue = source.ReadInt32();
        switch(wireValue) {
        // Only wire values 0 and 1 are accepted, so a GenericMessage carrying any other type
        // number fails to read and never reaches the type check in Command.ProcessResponse.
        case 0: case 1: return (MessageTypes)wireValue;
        }
        source.ThrowEnumException(typeof(MessageTypes), wireValue);
        return value;
    }

    private static void Write(MessageTypes value, ProtoWriter dest) {
        switch((int)value) {
        // Writing a type number other than 0 or 1 throws, so GenericMessage cannot carry an
        // unlisted type.
        case 0: case 1: ProtoWriter.WriteInt32((int)value, dest); return;
        }
        ProtoWriter.ThrowEnumException(dest, value);
    }

    private static PingResponseMessage Read(PingResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new PingResponseMessage(), source); }
    private static void Write(PingResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static PlayersLeaderboardEntry Read(PlayersLeaderboardEntry obj, ProtoReader source) { return ReadUnknownFields(obj ?? new PlayersLeaderboardEntry(), source); }
    private static void Write(PlayersLeaderboardEntry obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static RemoteCoins Read(RemoteCoins obj, ProtoReader source) { return ReadUnknownFields(obj ?? new RemoteCoins(), source); }
    private static void Write(RemoteCoins obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static RemoteConfigData Read(RemoteConfigData obj, ProtoReader source) { return ReadUnknownFields(obj ?? new RemoteConfigData(), source); }
    private static void Write(RemoteConfigData obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static RemotePurchase Read(RemotePurchase obj, ProtoReader source) { return ReadUnknownFields(obj ?? new RemotePurchase(), source); }
    private static void Write(RemotePurchase obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static RemoteSaleData Read(RemoteSaleData obj, ProtoReader source) { return ReadUnknownFields(obj ?? new RemoteSaleData(), source); }
    private static void Write(RemoteSaleData obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static Request Read(Request obj, ProtoReader source) { return ReadUnknownFields(obj ?? new Request(), source); }
    private static void Write(Request obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static Response Read(Response obj, ProtoReader source) { return ReadUnknownFields(obj ?? new Response(), source); }
    private static void Write(Response obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static ResultCodes Read(ResultCodes value, ProtoReader source) {
        int wireValue = source.ReadInt32();
        switch(wireValue) {
        // Result codes 0 to 8 are accepted; a higher code fails the whole GenericMessage read
        // instead of reaching Command.ProcessResponse.
        case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8: return (ResultCodes)wireValue;
        }
        source.ThrowEnumException(typeof(ResultCodes), wireValue);
        return value;
    }

    private static void Write(ResultCodes value, ProtoWriter dest) {
        switch((int)value) {
        // The same nine values are the only ones written.
        case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8: ProtoWriter.WriteInt32((int)value, dest); return;
        }
        ProtoWriter.ThrowEnumException(dest, value);
    }

    private static SendLogFileMessage Read(SendLogFileMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new SendLogFileMessage(), source); }
    private static void Write(SendLogFileMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static SendTicketMessage Read(SendTicketMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new SendTicketMessage(), source); }
    private static void Write(SendTicketMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static StClaimMessage Read(StClaimMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new StClaimMessage(), source); }
    private static void Write(StClaimMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static StClaimResponseMessage Read(StClaimResponseMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new StClaimResponseMessage(), source); }
    private static void Write(StClaimResponseMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static StMemberInfo Read(StMemberInfo obj, ProtoReader source) { return ReadUnknownFields(obj ?? new StMemberInfo(), source); }
    private static void Write(StMemberInfo obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static StStatusMessage Read(StStatusMessage obj, ProtoReader source) { return ReadUnknownFields(obj ?? new StStatusMessage(), source); }
    private static void Write(StStatusMessage obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static StStatusResponseMessage Read(StStatusResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new StStatusResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // status and rank are int32 and groupId is int64; all three are always written by the
            // Write below.
            case 1: obj.status = source.ReadInt32(); break;
            case 2: obj.groupId = source.ReadInt64(); break;
            case 3: obj.rank = source.ReadInt32(); break;
            case 4:
                token = ProtoReader.StartSubItem(source);
                // Members are StMemberInfo objects with no typed fields, so each one's content
                // survives only as extension data.
                obj.members.Add(Read(default(StMemberInfo), source));
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(StStatusResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.status, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.groupId, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.rank, dest);
        foreach(var item in obj.members) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncChestMessage Read(SyncChestMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncChestMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                // chests is merged like any singular sub-message, so a repeated field 1 combines
                // with the first.
                obj.chests = Read(obj.chests, source);
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncChestMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // chests is required here but optional in SyncFullMessage, so a null one throws before any
        // byte of this message.
        ThrowIfMissing(obj.chests, "SyncChestMessage.chests");
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        token = ProtoWriter.StartSubItem(obj.chests, dest);
        Write(obj.chests, dest);
        ProtoWriter.EndSubItem(token, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncFullMessage Read(SyncFullMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncFullMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                // Progress entries are appended fresh in wire order, while inventory and chests
                // below merge as singular sub-messages.
                obj.levelProgress.Add(Read(default(UserLevelProgressMetaData), source));
                ProtoReader.EndSubItem(token, source);
                break;
            case 2:
                token = ProtoReader.StartSubItem(source);
                obj.inventory = Read(obj.inventory, source);
                ProtoReader.EndSubItem(token, source);
                break;
            case 3:
                token = ProtoReader.StartSubItem(source);
                obj.chests = Read(obj.chests, source);
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncFullMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // Every part here is optional: no progress entries, a null inventory and null chests write
        // an empty message apart from extension data.
        foreach(var item in obj.levelProgress) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.inventory != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.inventory, dest);
            Write(obj.inventory, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.chests != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.chests, dest);
            Write(obj.chests, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncFullResponseMessage Read(SyncFullResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncFullResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                obj.levelProgress.Add(Read(default(UserLevelProgressMetaData), source));
                ProtoReader.EndSubItem(token, source);
                break;
            case 2:
                token = ProtoReader.StartSubItem(source);
                obj.inventory = Read(obj.inventory, source);
                ProtoReader.EndSubItem(token, source);
                break;
            case 3:
                token = ProtoReader.StartSubItem(source);
                obj.chests = Read(obj.chests, source);
                ProtoReader.EndSubItem(token, source);
                break;
            // starChestTime and serverTime are plain int64 varints, left off at 0 by the Write
            // below; a missing one leaves the object's value as it was.
            case 4: obj.starChestTime = source.ReadInt64(); break;
            case 5:
                token = ProtoReader.StartSubItem(source);
                obj.deltaInventory = Read(obj.deltaInventory, source);
                ProtoReader.EndSubItem(token, source);
                break;
            case 6: obj.serverTime = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncFullResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        foreach(var item in obj.levelProgress) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Unlike SyncFullMessage, inventory is required here, so a response without one throws
        // after its level progress is already written.
        ThrowIfMissing(obj.inventory, "SyncFullResponseMessage.inventory");
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        token = ProtoWriter.StartSubItem(obj.inventory, dest);
        Write(obj.inventory, dest);
        ProtoWriter.EndSubItem(token, dest);
        if(obj.chests != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.chests, dest);
            Write(obj.chests, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.starChestTime != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt64(obj.starChestTime, dest);
        }
        if(obj.deltaInventory != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.deltaInventory, dest);
            Write(obj.deltaInventory, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.serverTime != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt64(obj.serverTime, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncInventoryMessage Read(SyncInventoryMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncInventoryMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                obj.inventory = Read(obj.inventory, source);
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncInventoryMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // inventory is optional, so a null one leaves the message empty apart from extension data.
        if(obj.inventory != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(obj.inventory, dest);
            Write(obj.inventory, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncInventoryResponseMessage Read(SyncInventoryResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncInventoryResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // unlimitedLife is an int32 read as sent; like serverTime, it stays unchanged when
            // absent.
            case 1: obj.unlimitedLife = source.ReadInt32(); break;
            case 2: obj.serverTime = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncInventoryResponseMessage obj, ProtoWriter dest) {
        // Both fields are optional and left off at 0; a serverTime of 1,000,000,000 takes its 0x10
        // header and five varint bytes.
        if(obj.unlimitedLife != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.unlimitedLife, dest);
        }
        if(obj.serverTime != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(obj.serverTime, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncLevelMessage Read(SyncLevelMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncLevelMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                token = ProtoReader.StartSubItem(source);
                obj.progress.Add(Read(default(UserLevelProgressMetaData), source));
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncLevelMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // Each progress entry is length-prefixed. levelNo 5, score 1200 and stars 3 make the
        // seven-byte body 08 05 10 B0 09 18 03, so the field goes out as 0A 07 followed by those
        // bytes.
        foreach(var item in obj.progress) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static SyncStarChestResponseMessage Read(SyncStarChestResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new SyncStarChestResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // time and availableTime are 64-bit and success is 32-bit, each read in whatever order
            // it arrives.
            case 1: obj.time = source.ReadInt64(); break;
            case 2: obj.success = source.ReadInt32(); break;
            case 3: obj.availableTime = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(SyncStarChestResponseMessage obj, ProtoWriter dest) {
        // All three fields are required and written even at 0, so the reply is at least six bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.time, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.success, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.availableTime, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TcClaimMessage Read(TcClaimMessage obj, ProtoReader source) {
        if(obj == null) obj = new TcClaimMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.eventId = source.ReadInt64(); break;
            case 2: obj.teamId = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TcClaimMessage obj, ProtoWriter dest) {
        // eventId and teamId are int64 here, while TcStatusMessage reads eventId as int32. Both
        // are varints, so a non-negative id that fits in 32 bits has the same bytes either way.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.eventId, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.teamId, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TcClaimResponseMessage Read(TcClaimResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new TcClaimResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.success = source.ReadInt32(); break;
            case 2: obj.eventId = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TcClaimResponseMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.success, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.eventId, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TcMemberInfo Read(TcMemberInfo obj, ProtoReader source) {
        if(obj == null) obj = new TcMemberInfo();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.id = source.ReadInt64(); break;
            case 2: obj.progress = source.ReadInt32(); break;
            case 3: obj.claimed = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TcMemberInfo obj, ProtoWriter dest) {
        // All three fields are always written; id is 64-bit, while progress and claimed are
        // 32-bit.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.progress, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.claimed, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TcStatusMessage Read(TcStatusMessage obj, ProtoReader source) {
        if(obj == null) obj = new TcStatusMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.eventId = source.ReadInt32(); break;
            case 2: obj.teamId = source.ReadInt64(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TcStatusMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.eventId, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.teamId, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TcStatusResponseMessage Read(TcStatusResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new TcStatusResponseMessage();
        int field;
        SubItemToken token;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.status = source.ReadInt32(); break;
            case 2: obj.eventId = source.ReadInt32(); break;
            case 3: obj.progress = source.ReadInt32(); break;
            case 4: obj.target = source.ReadInt32(); break;
            case 5:
                token = ProtoReader.StartSubItem(source);
                obj.teamInfo = Read(obj.teamInfo, source);
                ProtoReader.EndSubItem(token, source);
                break;
            case 6:
                token = ProtoReader.StartSubItem(source);
                // Team members have no typed fields and keep their content as extension data,
                // while chest members below are read field by field.
                obj.teamMembers.Add(Read(default(TeamMemberInfo), source));
                ProtoReader.EndSubItem(token, source);
                break;
            case 7:
                token = ProtoReader.StartSubItem(source);
                obj.chestMembers.Add(Read(default(TcMemberInfo), source));
                ProtoReader.EndSubItem(token, source);
                break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TcStatusResponseMessage obj, ProtoWriter dest) {
        SubItemToken token;
        // The four leading ints are always written, then the required teamInfo, then every team
        // member and every chest member, each entry with its own header and length prefix.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.status, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.eventId, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.progress, dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.target, dest);
        // A null teamInfo throws after the four ints are already written, and before either member
        // list.
        ThrowIfMissing(obj.teamInfo, "TcStatusResponseMessage.teamInfo");
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        token = ProtoWriter.StartSubItem(obj.teamInfo, dest);
        Write(obj.teamInfo, dest);
        ProtoWriter.EndSubItem(token, dest);
        foreach(var item in obj.teamMembers) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        foreach(var item in obj.chestMembers) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TeamInfo Read(TeamInfo obj, ProtoReader source) {
        if(obj == null) obj = new TeamInfo();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // TeamInfo mixes three kinds of field, varint ints, strings and one boolean, and each
            // case reads the kind its Write below sends.
            case 1: obj.id = source.ReadInt32(); break;
            case 2: obj.manager = source.ReadInt32(); break;
            case 3: obj.helpCount = source.ReadInt32(); break;
            case 4: obj.helpWeek = source.ReadInt32(); break;
            case 5: obj.name = source.ReadString(); break;
            case 6: obj.count = source.ReadInt32(); break;
            case 7: obj.badge = source.ReadString(); break;
            case 8: obj.description = source.ReadString(); break;
            case 9: obj.isClosed = source.ReadBoolean(); break;
            case 10: obj.level = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TeamInfo obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.manager, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.helpCount, dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.helpWeek, dest);
        // name, badge and description are each checked just before their own field, so a null
        // description throws after fields 1 to 7 are out.
        ThrowIfMissing(obj.name, "TeamInfo.name");
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(obj.name, dest);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.count, dest);
        ThrowIfMissing(obj.badge, "TeamInfo.badge");
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        ProtoWriter.WriteString(obj.badge, dest);
        ThrowIfMissing(obj.description, "TeamInfo.description");
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        ProtoWriter.WriteString(obj.description, dest);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        // isClosed goes out as a varint 0 or 1, so true in field 9 is 48 01; it is written even
        // when false.
        ProtoWriter.WriteBoolean(obj.isClosed, dest);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.level, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static TeamLeaderboardEntryData Read(TeamLeaderboardEntryData obj, ProtoReader source) {
        if(obj == null) obj = new TeamLeaderboardEntryData();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.id = source.ReadInt32(); break;
            case 2: obj.name = source.ReadString(); break;
            case 3: obj.count = source.ReadInt32(); break;
            case 4: obj.badge = source.ReadString(); break;
            case 5: obj.score = source.ReadInt32(); break;
            case 6: obj.order = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(TeamLeaderboardEntryData obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.id, dest);
        // name and badge are required; order is the only optional field and is left off at 0.
        ThrowIfMissing(obj.name, "TeamLeaderboardEntryData.name");
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(obj.name, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.count, dest);
        ThrowIfMissing(obj.badge, "TeamLeaderboardEntryData.badge");
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(obj.badge, dest);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.score, dest);
        if(obj.order != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.order, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// TeamMemberInfo keeps its content only as extension data, and that is how
    /// TcStatusResponseMessage's team member list carries it.
    /// </summary>
    private static TeamMemberInfo Read(TeamMemberInfo obj, ProtoReader source) { return ReadUnknownFields(obj ?? new TeamMemberInfo(), source); }
    private static void Write(TeamMemberInfo obj, ProtoWriter dest) { ProtoWriter.AppendExtensionData(obj, dest); }

    private static UserLevelProgressMetaData Read(UserLevelProgressMetaData obj, ProtoReader source) {
        if(obj == null) obj = new UserLevelProgressMetaData();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.levelNo = source.ReadInt32(); break;
            case 2: obj.score = source.ReadInt32(); break;
            case 3: obj.stars = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(UserLevelProgressMetaData obj, ProtoWriter dest) {
        // All three fields are required and written even at 0, so an entry always takes at least
        // six bytes: three one-byte headers and three varints.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.levelNo, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.score, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.stars, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static UserMetaData Read(UserMetaData obj, ProtoReader source) {
        if(obj == null) obj = new UserMetaData();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1: obj.userId = source.ReadInt64(); break;
            case 2: obj.token = source.ReadString(); break;
            case 3: obj.fbId = source.ReadString(); break;
            case 4: obj.fbToken = source.ReadString(); break;
            case 5: obj.restore = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(UserMetaData obj, ProtoWriter dest) {
        // Every field is optional: a zero userId and null or empty strings are left off, so a
        // blank user writes nothing but extension data.
        if(obj.userId != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(obj.userId, dest);
        }
        if(obj.token != null && obj.token != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(obj.token, dest);
        }
        if(obj.fbId != null && obj.fbId != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(obj.fbId, dest);
        }
        if(obj.fbToken != null && obj.fbToken != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(obj.fbToken, dest);
        }
        if(obj.restore != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.restore, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ValidatePaymentMessage Read(ValidatePaymentMessage obj, ProtoReader source) {
        if(obj == null) obj = new ValidatePaymentMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // store is an int read as sent; the three strings after it are required when written.
            case 1: obj.store = source.ReadInt32(); break;
            case 2: obj.message = source.ReadString(); break;
            case 3: obj.receipt = source.ReadString(); break;
            case 4: obj.transactionId = source.ReadString(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ValidatePaymentMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.store, dest);
        // message, receipt and transactionId are each checked before their own header, so a null
        // receipt throws after store and message are already written.
        ThrowIfMissing(obj.message, "ValidatePaymentMessage.message");
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(obj.message, dest);
        ThrowIfMissing(obj.receipt, "ValidatePaymentMessage.receipt");
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(obj.receipt, dest);
        ThrowIfMissing(obj.transactionId, "ValidatePaymentMessage.transactionId");
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(obj.transactionId, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static ValidatePaymentResponseMessage Read(ValidatePaymentResponseMessage obj, ProtoReader source) {
        if(obj == null) obj = new ValidatePaymentResponseMessage();
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            // result here is a plain int32, not the ResultCodes enum, so any number reads without
            // an enum check.
            case 1: obj.result = source.ReadInt32(); break;
            case 2: obj.receipt = source.ReadString(); break;
            case 3: obj.replySignature = source.ReadString(); break;
            case 4: obj.products = source.ReadString(); break;
            case 5: obj.adviceConsume = source.ReadInt32(); break;
            default: source.AppendExtensionData(obj); break;
            }
        }
        return obj;
    }

    private static void Write(ValidatePaymentResponseMessage obj, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.result, dest);
        // receipt and replySignature are required; products and adviceConsume are optional and
        // left off when empty or 0.
        ThrowIfMissing(obj.receipt, "ValidatePaymentResponseMessage.receipt");
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(obj.receipt, dest);
        ThrowIfMissing(obj.replySignature, "ValidatePaymentResponseMessage.replySignature");
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(obj.replySignature, dest);
        if(obj.products != null && obj.products != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(obj.products, dest);
        }
        if(obj.adviceConsume != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.adviceConsume, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
