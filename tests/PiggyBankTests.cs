/*
 * Checks the piggy-bank event as it reaches PiggyBankEventManager. The tests cover how the A/B
 * status string passed to StartEvent selects the bank's behaviour, and how the coin count sets its
 * stage. They also show how level wins, the info popup and a move to the next level advance the
 * stage, and what a purchase or the event's end does to coins and stored keys. Last, they check
 * how the map button shows coins and a countdown. ResetRun lets one test start a second event as
 * though the run were new.
 */
using Assets.Scripts.Billing;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.GamePlayScene.Mechanics;
using DAO.Entity;
using Dialogs.BuyCoins;
using EventsManagers;
using UnityEngine;
using Xunit;

public class PiggyBankTests : GameTest
{
    [Fact]
    public void AStoredEventReachesTheManagerAsANewBank()
    {
        // Status "1" gives a bank that is not permanent, and stores "1" under the user's PiggyBank
        // key.
        var piggyBank = StartEvent("1");

        Assert.NotNull(piggyBank);
        Assert.Equal(PiggyBankEventManager.StageNew, piggyBank.Stage);
        Assert.False(piggyBank.IsPermanent);
        Assert.Equal("1", Store.FindValueByKey("PiggyBanku1"));
    }

    [Fact]
    public void EachABStatusActsOnTheEvent()
    {
        // Status "0" returns no manager and marks the stored event as not eligible.
        Assert.Null(StartEvent("0"));
        Assert.False(DataHelper.Events[0].Eligible);

        // None: waits, so no stage is set and nothing is stored for the user.
        ResetRun();
        var waiting = StartEvent(null, coins: 400);
        Assert.Equal(PiggyBankEventManager.StageNew, waiting.Stage);
        Assert.Null(Store.FindValueByKey("PiggyBanku1"));

        // An unreadable value counts as Disabled.
        ResetRun();
        Assert.Null(StartEvent("x"));

        ResetRun();
        // Status "3" gives a permanent bank only while no purchase is stored; after MarkPurchased
        // no manager comes back.
        Assert.True(StartEvent("3").IsPermanent);
        ResetRun();
        MarkPurchased();
        Assert.Null(StartEvent("3"));
    }

    [Fact]
    public void IncrementalRaisesThePriceAfterAPurchase()
    {
        MarkPurchased();
        // After a purchase, status "4" raises MinCoins from the 300 set by GameTest to 500, and
        // the price from the $2.99 seen at 300 to $4.99.
        var piggyBank = StartEvent("4", coins: 400);

        Assert.Equal(500, PiggyBankEventManager.MinCoins);
        Assert.Equal("$4.99", piggyBank.CostText);
        Assert.Equal(PiggyBankEventManager.StageNew, piggyBank.Stage);
    }

    [Fact]
    public void PermanentKeepsOneEventRow()
    {
        // A second event under status "2" replaces the first row: only id 2 is left, and the
        // manager is the one now held.
        StartEvent("2", id: 1);
        var piggyBank = StartEvent("2", id: 2);

        Assert.Equal(new int?[] { 2 }, DataHelper.Events.ConvertAll(e => e.GetPrimaryKey()).ToArray());
        Assert.Same(piggyBank, GeneralEventManager.Instance.PiggyBank);
    }

    [Fact]
    public void TheStageComesFromTheCoins()
    {
        // With MinCoins at 300: 300 coins give Unlocked, 600 give Full and 100 give Locked.
        Assert.Equal(PiggyBankEventManager.StageUnlocked, StartEvent("1", coins: 300).Stage);
        Assert.Equal(PiggyBankEventManager.StageFull, StartEvent("1", coins: 600).Stage);
        Assert.Equal(PiggyBankEventManager.StageLocked, StartEvent("1", coins: 100).Stage);
        // An empty bank of the same event is no longer new.
        Assert.Equal(PiggyBankEventManager.StageLocked, StartEvent("1", coins: 0).Stage);
        // A permanent bank is new once per device.
        Assert.Equal(PiggyBankEventManager.StageLocked, StartEvent("2", coins: 0).Stage);
    }

    [Fact]
    public void LevelWinsFillTheBankUpToMaxCoins()
    {
        var piggyBank = StartEvent("1", coins: 200);

        // Each win adds 100 in this trace. 200 becomes 300, reaches MinCoins and gives
        // FirstUnlocked; three more wins reach 600 and give FirstFull; a fifth win stays at 600.
        piggyBank.LevelWin();
        Assert.Equal(300, piggyBank.Coins);
        Assert.Equal(PiggyBankEventManager.StageFirstUnlocked, piggyBank.Stage);
        piggyBank.LevelWin();
        piggyBank.LevelWin();
        piggyBank.LevelWin();
        Assert.Equal(PiggyBankEventManager.StageFirstFull, piggyBank.Stage);
        piggyBank.LevelWin();
        Assert.Equal(600, piggyBank.Coins);

        ResetRun();
        MarkPurchased();
        // Once a purchase is stored, reaching MinCoins gives plain Unlocked instead of
        // FirstUnlocked.
        var bought = StartEvent("1", coins: 200);
        bought.LevelWin();
        Assert.Equal(PiggyBankEventManager.StageUnlocked, bought.Stage);
    }

    [Fact]
    public void TheInfoPopupStepsThroughTheStages()
    {
        var piggyBank = StartEvent("1");
        // A new bank asks for the popup once; showing it moves the stage to Locked and clears the
        // request.
        Assert.True(piggyBank.ShouldShowInfoPopupAutomatically);
        piggyBank.InfoPopupDisplayedAutomatically();
        Assert.Equal(PiggyBankEventManager.StageLocked, piggyBank.Stage);
        Assert.False(piggyBank.ShouldShowInfoPopupAutomatically);

        // 500 coins plus one win reach the full range, so the popup is wanted again; showing it
        // sets Full, and showing it a second time keeps Full.
        piggyBank.Coins = 500;
        piggyBank.LevelWin();
        Assert.True(piggyBank.ShouldShowInfoPopupAutomatically);
        piggyBank.InfoPopupDisplayedAutomatically();
        Assert.Equal(PiggyBankEventManager.StageFull, piggyBank.Stage);
        piggyBank.InfoPopupDisplayedAutomatically();
        Assert.Equal(PiggyBankEventManager.StageFull, piggyBank.Stage);

        // Going on from level MinLevel makes the bank new again.
        Store.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, PiggyBankEventManager.MinLevel.ToString());
        // GameTest's constructor resets this flag to false; setting it while the highest won level
        // equals MinLevel makes the bank new again.
        LevelBuilder.MovedToNextLevel = true;
        Assert.True(piggyBank.ShouldShowInfoPopupAutomatically);
        Assert.Equal(PiggyBankEventManager.StageNew, piggyBank.Stage);
    }

    [Fact]
    public void TheEventsEndEmptiesOnlyANonPermanentBank()
    {
        var piggyBank = StartEvent("1", coins: 400);
        // At the event's end a bank that is not permanent is emptied, and its store key is
        // removed.
        Assert.True(piggyBank.TryReset());
        Assert.Equal(0, piggyBank.Coins);
        Assert.Null(Store.FindValueByKey("PiggyBanku1"));

        ResetRun();
        var permanent = StartEvent("2", coins: 400);
        // A permanent bank refuses TryReset, and Reset leaves its 400 coins in place.
        Assert.False(permanent.TryReset());
        permanent.Reset();
        Assert.Equal(400, permanent.Coins);
    }

    [Fact]
    public void TheUnpaidStoreFailsThePurchase()
    {
        var piggyBank = StartEvent("1", coins: 400);
        int? earned = null;

        // The purchase fails here, so the callback gets 0 and the coins stay. The shop is opened
        // with "Piggy" as its reason, at the $2.99 price that goes with MinCoins 300.
        piggyBank.StartPurchase(coins => earned = coins);

        Assert.Equal(0, earned);
        Assert.Equal(400, piggyBank.Coins);
        Assert.Equal("Piggy", BuyCoinsDialog.TriggerReason);
        Assert.Equal("$2.99", piggyBank.CostText);
    }

    [Fact]
    public void APurchaseMovesTheBanksCoinsToTheUser()
    {
        var piggyBank = StartEvent("1", coins: 400);
        // GameTest clears the billing helper's instance, so this flag never carries over into
        // other tests.
        CaravanBillingHelper.Instance.SucceedPurchasesForTest = true;
        int? earned = null;

        // The bank's 400 coins move to the inventory and to DelayedCoins, the bank returns to New,
        // and the purchase key is set.
        piggyBank.StartPurchase(coins => earned = coins);

        Assert.Equal(400, earned);
        Assert.Equal(0, piggyBank.Coins);
        Assert.Equal(400, InventoryHelper.Instance.GetItemAmount(InventoryItemType.Coins));
        Assert.Equal(400, InventoryHelper.Instance.DelayedCoins);
        Assert.Equal(PiggyBankEventManager.StageNew, piggyBank.Stage);
        Assert.Equal("1", Store.FindValueByKey("PiggyBankPurchasedu1"));
    }

    [Fact]
    public void TheMapButtonShowsCoinsAndCountsDown()
    {
        // With no event yet, Prepare hides the button.
        var display = BuildMap().NewMapContent.PiggyBankDisplay;
        display.Prepare();
        Assert.False(display.gameObject.activeSelf);

        var piggyBank = StartEvent("1", coins: 200, secondsLeft: 3 * 3600);
        display.Prepare();
        Assert.True(display.gameObject.activeSelf);
        Assert.Equal("200", display.CoinsText.text);
        // 3 × 3600 seconds shows as hours:minutes:seconds, and two simulated seconds later it
        // reads 02:59:58.
        Assert.Equal("03:00:00", display.TimeLeft.text);
        StandIn.RunSeconds(2);
        Assert.Equal("02:59:58", display.TimeLeft.text);

        // At 600 coins the label shows "FULL" and the exclamation sprite turns on.
        piggyBank.Coins = 600;
        display.Prepare();
        Assert.Equal("FULL", display.CoinsText.text);
        Assert.True(display.ExclamationMarkSprite.enabled);
    }

    [Fact]
    public void TheCountdownHidesTheButtonAtZero()
    {
        var display = BuildMap().NewMapContent.PiggyBankDisplay;
        StartEvent("1", secondsLeft: 2);
        display.Prepare();
        Assert.True(display.gameObject.activeSelf);

        // Running 2.5 s past a 2 s countdown hides the whole button.
        StandIn.RunSeconds(2.5f);
        Assert.False(display.gameObject.activeSelf);

        ResetRun();
        // A status "2" bank shows no time-left container.
        StartEvent("2", id: 2);
        display.Prepare();
        Assert.False(display.TimeLeftContainer.activeSelf);
    }

    /// <summary>
    /// Clears only the cached A/B status, its stored key and the event list; other stored keys,
    /// such as the purchase flag, stay.
    /// </summary>
    private static void ResetRun()
    {
        SetCachedAbStatus(PiggyBankEventManager.ABStatusNone);
        Store.RemoveKey("KeyAB_PiggyBank");
        DataHelper.Events.Clear();
    }
}
