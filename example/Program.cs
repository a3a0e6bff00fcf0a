using System;
using System.IO;
using System.Linq;
using Assets.Scripts.Backend.Commands;
using Assets.Scripts.CasualTools.Dialogs;
using Assets.Scripts.CasualTools.SimpleProperties.DAO;
using Assets.Scripts.Dialogs;
using CasualTools.Dialogs;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.Extensions;
using Assets.Scripts.Facebook;
using caravan.protobuf.messages;
using DAO.Entity;
using Dialogs;
using EventsManagers;
using NewMapScene.MapAnimations;
using UnityEngine;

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

// The piggy bank: the host builds the map, stores the user's properties (A/B status 1: a bank
// that empties when its event ends) and a piggy-bank event that ends in two days.
Console.WriteLine();
var map = Host.BuildMap();
Host.StoreProperties("user-1", "1", 20);
var piggyEvent = new EventEntity { Id = 1, EndTime = (int)DateTimeExtensions.NowInTotalSeconds() + 2 * 24 * 3600 };
DataHelper.Events.Add(piggyEvent);
GeneralEventManager.Instance.ProcessPiggyBankEvent(piggyEvent);
var piggyBank = GeneralEventManager.Instance.PiggyBank;
Console.WriteLine("piggy bank: coins=" + piggyBank.Coins + " stage=" + piggyBank.Stage + " price=" + piggyBank.CostText);
// Each level won plays the collect dialog, whose close callback is the bank's level-win step.
for (var level = 21; level <= 27; level++)
{
    var collect = Host.WinLevel(level);
    var bubble = collect.WarningText.text != null ? "warning " + collect.WarningText.text : "bubble " + collect.SpeechBubbleText.text;
    Console.WriteLine("won level " + level + ": " + bubble + ", coins=" + piggyBank.Coins + " stage=" + piggyBank.Stage);
}

var display = map.NewMapContent.PiggyBankDisplay;
display.Prepare();
Console.WriteLine("map button: shown=" + display.gameObject.activeSelf + " coins=" + display.CoinsText.text + " time left=" + display.TimeLeft.text);
StandIn.RunSeconds(2);
Console.WriteLine("two seconds later: coins=" + display.CoinsText.text + " time left=" + display.TimeLeft.text);

// The map plays its piggy-bank step: the bank is due to show its info popup, which the player
// closes.
string reported = null;
new PiggyBankAnimation(shown => reported = shown.ToString()).Process(true);
Console.WriteLine("piggy-bank map animation shows: " + Host.OpenDialogs());
UnityEngine.Object.FindObjectsOfType<PiggyBankInfoDialog>()[0].Close();
StandIn.RunSeconds(1);
Console.WriteLine("  and reported " + reported + " when it closed");

// The player taps the map button: the info dialog.
display.OnClick();
var info = UnityEngine.Object.FindObjectsOfType<PiggyBankInfoDialog>()[0];
Console.WriteLine("info dialog: " + info.InfoTextTop.text + " / " + info.InfoTextBottom.text);
Console.WriteLine("  coins=" + info.Coins.text + " price=" + info.PriceText.text + " buy enabled=" + info.BuyButton.activeSelf + " time left=" + info.TimeLeft.text);
StandIn.RunSeconds(1);
Console.WriteLine("  one second later: time left=" + info.TimeLeft.text);

Application.internetReachability = NetworkReachability.NotReachable;
info.PurchasePiggyBank();
Console.WriteLine("buy with no network: " + Host.OpenDialogs());
UnityEngine.Object.FindObjectsOfType<SimpleDialog>().Last().Close();
StandIn.RunSeconds(1);
Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
info.PurchasePiggyBank();
Console.WriteLine("buy from the unpaid store: " + Host.OpenDialogs() + "; coins still " + piggyBank.Coins);
info.Close();
UnityEngine.Object.FindObjectsOfType<SimpleDialog>().Last().Close();
StandIn.RunSeconds(1);

reported = null;
new PiggyBankAnimation(shown => reported = shown.ToString()).Process(true);
Console.WriteLine("piggy-bank map animation again: shows '" + Host.OpenDialogs() + "', reported " + reported);

// The map's steps are over, so it lets taps through again; a star chest button whose event the
// scene wires to a line of output.
SpriteButtonListener.Instance.EnableClicks = true;
var starChest = UnityEngine.Object.Instantiate(StandIn.BlankPrefab<StarChestButton>());
starChest.CanBeAnimated = true;
starChest.m_OnClick = new UnityEngine.Events.UnityEvent();
starChest.m_OnClick.AddListener(() => Console.WriteLine("  the star chest button's event ran"));
starChest.ButtonDown();
Console.WriteLine("star chest button pressed: scale " + starChest.transform.localScale);
starChest.ButtonUp(true);
Console.WriteLine("  released: scale " + starChest.transform.localScale);

// The notification prompt, twice: the game stores 0 under NotificationsAsked on its first start.
PlayerPrefs.SetInt("NotificationsAsked", 0);
for (var run = 1; run <= 2; run++)
{
    new AskNotificationPermissionAnimation(done => { }).Process(true);
    Console.WriteLine("notification prompt run " + run + ": registrations=" + OneSignal.Registrations);
}

// The friends' highest levels, asked of the server stand-in for two of the three friends it knows.
var server = new GameServer();
server.SetLevel("fb-1", 12);
server.SetLevel("fb-2", 30);
server.SetLevel("fb-3", 41);
var friends = new[] { new FacebookFriend { Id = "fb-1" }, new FacebookFriend { Id = "fb-2" } };
for (var run = 1; run <= 2; run++)
{
    server.UnderMaintenance = run == 2;
    bool? succeeded = null;
    var command = new GetFriendsHighestLevelCommand(friends, ok => succeeded = ok);
    command.ProcessResponse(server.Answer(command.CreateBackendGenericMessage()));
    Console.WriteLine("friends' levels" + (server.UnderMaintenance ? " (server under maintenance)" : "") + ": stored '" +
        SimpleDbPropertyDao.Instance.FindValueByKey(FacebookFriendsHelper.KeyLatestLevels) + "', callback " + succeeded +
        ", refresh needed " + FacebookFriendsHelper.Instance.RefreshFromBackendNeeded);
}
