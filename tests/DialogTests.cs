/*
 * Checks the piggy-bank info and claim dialogs and the map animation that opens them, on a map
 * from BuildMap with an event from StartEvent. Most tests open the info dialog by clicking the
 * map's piggy-bank display. They then move time with StandIn.RunSeconds and read texts, active
 * flags and coin counts. Purchases go through CaravanBillingHelper, which the tests make succeed
 * with SucceedPurchasesForTest.
 */
using System;
using Assets.Scripts.Billing;
using Assets.Scripts.CasualTools.Dialogs;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.Dialogs;
using Assets.Scripts.SceneTransitions;
using Dialogs;
using EventsManagers;
using NewMapScene.MapAnimations;
using UnityEngine;
using Xunit;

public class DialogTests : GameTest
{
    /// <summary>
    /// Clicks the display and takes the newest open dialog (index ^1), which must be an info
    /// dialog.
    /// </summary>
    private static PiggyBankInfoDialog OpenInfoDialog(Assets.Scripts.MapScene.MapManager map)
    {
        map.NewMapContent.PiggyBankDisplay.OnClick();
        return Assert.IsType<PiggyBankInfoDialog>(OpenDialogs()[^1]);
    }

    [Fact]
    public void TheInfoDialogShowsTheBankAndCountsDown()
    {
        var map = BuildMap();
        // 3 * 3600 seconds shows as 03:00:00; one second of frames later it reads 02:59:59.
        StartEvent("1", coins: 100, secondsLeft: 3 * 3600);

        var info = OpenInfoDialog(map);

        Assert.Equal("100", info.Coins.text);
        Assert.Equal("Piggy Bank", info.InfoTextTop.text);
        Assert.Contains("300 coins", info.InfoTextBottom.text);
        Assert.Equal("$2.99", info.PriceText.text);
        Assert.Equal("03:00:00", info.TimeLeft.text);
        StandIn.RunSeconds(1);
        Assert.Equal("02:59:59", info.TimeLeft.text);

        // Below MinCoins only the disabled button shows, and it puts the error on the map.
        Assert.True(info.DisabledButton.activeSelf);
        Assert.False(info.BuyButton.activeSelf);
        info.PurchaseLocked();
        Assert.Equal("Collect 300 coins to break the piggy bank!", map.ErrorMessageText.text);
    }

    [Fact]
    public void EachStageHasItsTexts()
    {
        var map = BuildMap();
        // With 300 coins, a level win reaches the unlocked stage. Setting 600 coins and calling
        // SetStage gives the full stage, and a new event with id 2 shows the "New" title.
        var piggyBank = StartEvent("1", coins: 300);
        piggyBank.LevelWin();
        var unlocked = OpenInfoDialog(map);
        Assert.Equal("Good Work!", unlocked.InfoTextTop.text);
        Assert.True(unlocked.BuyButton.activeSelf);

        piggyBank.Coins = 600;
        piggyBank.SetStage();
        var full = OpenInfoDialog(map);
        Assert.Equal("Piggy Bank Full", full.InfoTextTop.text);
        Assert.True(full.CoinFullSprites[0].enabled);

        StartEvent("1", id: 2);
        Assert.Equal("New: Piggy Bank", OpenInfoDialog(map).InfoTextTop.text);
    }

    [Fact]
    public void TheCountdownEndsAsFinishedAndAPermanentBankHasNone()
    {
        var map = BuildMap();
        // One second left: after one second of frames the timer reads Finished. A permanent AB
        // status then hides the timer's container altogether.
        StartEvent("1", secondsLeft: 1);
        var info = OpenInfoDialog(map);
        StandIn.RunSeconds(1);
        Assert.Equal("Finished", info.TimeLeft.text);

        SetCachedAbStatus(PiggyBankEventManager.ABStatusPermanent);
        Assert.False(OpenInfoDialog(map).TimeLeftContainer.activeSelf);
    }

    [Fact]
    public void WithNoEventTheDialogClosesItself()
    {
        BuildMap();

        // Shown with no event, the dialog starts closing at once and is gone a second later; ==
        // null is used because a destroyed object only compares equal to null.
        var dialog = DialogManager.Instance.ShowDialog(Utils.DialogLibrary.Instance.PiggyBankInfoDialog).GetComponent<PiggyBankInfoDialog>();

        Assert.True(dialog.IsClosing);
        StandIn.RunSeconds(1);
        Assert.True(dialog == null);
    }

    [Fact]
    public void BuyingNeedsTheNetworkAndTheUnpaidStoreFails()
    {
        var map = BuildMap();
        StartEvent("1", coins: 400);
        var info = OpenInfoDialog(map);

        // Without network the no-connection dialog opens. With network, the unpaid store opens the
        // purchase-failed dialog and leaves the info dialog open with colliders on, no loading
        // screen and the coins at 400.
        Application.internetReachability = NetworkReachability.NotReachable;
        info.PurchasePiggyBank();
        Assert.Equal("NoConnectionDialog", OpenDialogs()[^1].name);

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        info.PurchasePiggyBank();
        Assert.Equal("PurchaseFailedDialog", OpenDialogs()[^1].name);
        Assert.False(info.IsClosing);
        Assert.True(info.CollidersEnabled);
        Assert.Null(LoadingScreenDisplayer.Instance.Showing);
        Assert.Equal(400, GeneralEventManager.Instance.PiggyBank.Coins);
    }

    [Fact]
    public void APurchaseBreaksTheBankAndFliesTheCoinsToTheMap()
    {
        var map = BuildMap();
        StartEvent("1", coins: 400);
        CaravanBillingHelper.Instance.SucceedPurchasesForTest = true;
        var info = OpenInfoDialog(map);

        info.PurchasePiggyBank();
        // Half a second is enough for the claim dialog to open, showing the bank's 400 coins.
        StandIn.RunSeconds(0.5f);
        var claim = Assert.IsType<PiggyBankClaimDialog>(OpenDialogs()[^1]);
        Assert.Equal("400", claim.SpeechBubbleText.text);

        // The fall clip ends 0.6 s + 1 s in; then the open button shows and the idle loop runs.
        StandIn.RunSeconds(2);
        Assert.Equal(Vector3.one, claim.OpenButton.transform.localScale);

        // After opening, 1.75 s brings the hammer to its hit point with one break-particle play
        // while the claim button is still hidden; 1.5 s more shows it.
        claim.OpenChest();
        StandIn.RunSeconds(1.75f);
        Assert.Equal(claim.HammerHitPosition.position, claim.HammerBooster.transform.position);
        Assert.Equal(1, claim.BreakParticle.PlayCount);
        Assert.False(claim.ClaimButton.activeSelf);
        StandIn.RunSeconds(1.5f);
        Assert.True(claim.ClaimButton.activeSelf);

        // The map shows the bought coins only once they have flown to its counter.
        Assert.Equal(400, InventoryHelper.Instance.DelayedCoins);
        // Two seconds after ClaimRewards the delayed coins drop to 0, the counter reads 400, the
        // info dialog is back on top and map clicks are enabled again.
        claim.ClaimRewards();
        StandIn.RunSeconds(2);
        Assert.Equal(0, InventoryHelper.Instance.DelayedCoins);
        Assert.Equal("400", NewMapScene.MapUIAnimationController.Instance.CoinsText.text);
        Assert.IsType<PiggyBankInfoDialog>(OpenDialogs()[^1]);
        Assert.True(SpriteButtonListener.Instance.EnableClicks);
    }

    [Fact]
    public void TheMapAnimationShowsTheDueInfoPopupAndReportsWhenItCloses()
    {
        BuildMap();
        StartEvent("1");
        bool? reported = null;
        // Process(true) opens the due info popup but reports only once it closes: true, with map
        // clicks left disabled. A second Process reports false at once.
        new PiggyBankAnimation(shown => reported = shown).Process(true);
        var info = Assert.IsType<PiggyBankInfoDialog>(OpenDialogs()[^1]);
        Assert.Null(reported);

        info.Close();
        StandIn.RunSeconds(1);
        Assert.True(reported);
        Assert.False(SpriteButtonListener.Instance.EnableClicks);

        new PiggyBankAnimation(shown => reported = shown).Process(true);
        Assert.False(reported);
    }

    [Fact]
    public void WhenTheEventGoesDuringTheClaimTheMapAnimationCompletes()
    {
        BuildMap();
        // Clearing DataHelper.Events mid-claim removes the event, yet claiming still completes the
        // map animation with true and leaves no dialog open.
        StartEvent("1", coins: 200).LevelWin();
        CaravanBillingHelper.Instance.SucceedPurchasesForTest = true;
        bool? reported = null;
        new PiggyBankAnimation(shown => reported = shown).Process(true);
        ((PiggyBankInfoDialog)OpenDialogs()[^1]).PurchasePiggyBank();
        StandIn.RunSeconds(1);

        DataHelper.Events.Clear();
        ((PiggyBankClaimDialog)OpenDialogs()[^1]).ClaimRewards();
        StandIn.RunSeconds(2);

        Assert.True(reported);
        Assert.Empty(OpenDialogs());
    }
}
