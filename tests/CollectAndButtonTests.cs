using Assets.Scripts.CasualTools.Dialogs;
using Assets.Scripts.DataHelpers;
using CasualTools.Dialogs;
using Dialogs;
using EventsManagers;
using NewMapScene;
using NewMapScene.MapAnimations;
using UnityEngine;
using Xunit;

public class CollectAndButtonTests : GameTest
{
    /// <summary>Marks the "+N" amount text, so that a test finds it in the scene.</summary>
    private class AmountText : MonoBehaviour { }

    /// <summary>
    /// Builds a blank PiggyCollectDialog prefab with the coin and "+N" text prefabs it spawns, and
    /// shows it through DialogManager. The text prefab gets a TextMeshPro so that the amount has a
    /// component to be written into. The close callback is set on the component that ShowDialog
    /// hands back, not on the prefab.
    /// </summary>
    private static PiggyCollectDialog ShowCollectDialog(System.Action onClose)
    {
        var prefab = StandIn.BlankPrefab<PiggyCollectDialog>();
        prefab.CoinCollectPrefab = StandIn.BlankPrefab<CollectCoin>().gameObject;
        prefab.CoinCollectTextPrefab = StandIn.BlankPrefab<AmountText>().gameObject;
        prefab.CoinCollectTextPrefab.AddComponent<TMPro.TextMeshPro>();
        var dialog = DialogManager.Instance.ShowDialog(prefab.gameObject).GetComponent<PiggyCollectDialog>();
        dialog.SetOnCloseCallback(onClose);
        return dialog;
    }

    [Fact]
    public void TheCollectDialogFliesCoinsIntoTheBankThenWinsTheLevel()
    {
        // Worked numbers: the bank starts at 200 and the bubble reads 300 after 3 s, so the flight
        // brings 100. Coins stay at 200 until 3.2 s, and the dialog is gone by 3.3 s.
        var piggyBank = StartEvent("1", coins: 200);
        Assert.True(PiggyBankEventManager.ShouldShowPiggyCollectDialog());

        var dialog = ShowCollectDialog(piggyBank.LevelWin);
        StandIn.RunSeconds(0.5f);
        Assert.Equal(5, Object.FindObjectsOfType<CollectCoin>().Length);
        Assert.Single(Object.FindObjectsOfType<AmountText>());
        // Five coins and one amount text are in flight after half a second, drawn on the Dialogs
        // sorting layer.
        Assert.Equal(SortingLayer.NameToID("Dialogs"), Object.FindObjectsOfType<CollectCoin>()[0].CoinSprite.sortingLayerID);
        StandIn.RunSeconds(2.5f);
        Assert.Empty(Object.FindObjectsOfType<CollectCoin>());
        Assert.Empty(Object.FindObjectsOfType<AmountText>());
        Assert.Equal("300", dialog.SpeechBubbleText.text);
        Assert.Equal(200, piggyBank.Coins);

        StandIn.RunSeconds(0.2f);
        Assert.Equal(300, piggyBank.Coins);
        StandIn.RunSeconds(0.1f);
        Assert.True(dialog == null);
    }

    [Fact]
    public void AFullBankSendsTheCoinsBack()
    {
        // At 600 coins the bank is full: the warning reads FULL, the bubble text is never set, the
        // coins stay at 600 and the flying coins are gone a second later.
        var piggyBank = StartEvent("1", coins: 600);

        var dialog = ShowCollectDialog(piggyBank.LevelWin);
        StandIn.RunSeconds(3.2f);

        Assert.Equal("FULL", dialog.WarningText.text);
        Assert.Null(dialog.SpeechBubbleText.text);
        Assert.Equal(600, piggyBank.Coins);
        StandIn.RunSeconds(1);
        Assert.Empty(Object.FindObjectsOfType<CollectCoin>());
    }

    [Fact]
    public void TheCollectDialogShowsOnlyForARunningBankOrBeforeItsFirstLevel()
    {
        // With no event, and with event "0" (which StartEvent turns into null), the dialog stays
        // hidden. With a cached AB status of 1 it still stays hidden until the highest won level
        // is MinLevel - 1.
        Assert.False(PiggyBankEventManager.ShouldShowPiggyCollectDialog());
        Assert.Null(StartEvent("0"));
        Assert.False(PiggyBankEventManager.ShouldShowPiggyCollectDialog());

        SetCachedAbStatus(1);
        Assert.False(PiggyBankEventManager.ShouldShowPiggyCollectDialog());
        Store.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, (PiggyBankEventManager.MinLevel - 1).ToString());
        Assert.True(PiggyBankEventManager.ShouldShowPiggyCollectDialog());
    }

    [Fact]
    public void TheStarChestButtonShrinksWhilePressedAndRunsItsEvent()
    {
        // Instantiate gives a live copy whose behaviours get Awake; the asset prefab itself never
        // runs Awake.
        var button = Object.Instantiate(StandIn.BlankPrefab<StarChestButton>());
        button.CanBeAnimated = true;
        button.m_OnClick = new UnityEngine.Events.UnityEvent();
        var clicks = 0;
        button.m_OnClick.AddListener(() => clicks++);

        // A press scales the button to 0.94. Release with true restores the scale and fires the
        // listener; release with false restores it without firing.
        button.ButtonDown();
        Assert.Equal(Vector3.one * 0.94f, button.transform.localScale);
        button.ButtonUp(true);
        Assert.Equal(Vector3.one, button.transform.localScale);
        Assert.Equal(1, clicks);

        button.ButtonDown();
        button.ButtonUp(false);
        Assert.Equal(1, clicks);

        // With clicks disabled on the listener, a press leaves the scale at one and a release
        // fires nothing.
        SpriteButtonListener.Instance.EnableClicks = false;
        button.ButtonDown();
        Assert.Equal(Vector3.one, button.transform.localScale);
        button.ButtonUp(true);
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void TheNotificationPromptRegistersOncePastLevelFive()
    {
        var reports = 0;
        // Registrations are compared as a difference, so a count left by earlier tests does not
        // matter.
        var registrations = OneSignal.Registrations;
        PlayerPrefs.SetInt("NotificationsAsked", 0);
        // At level 4 nothing registers. At level 5 the first prompt registers once and sets
        // NotificationsAsked to 1, and the second does not register again. All three calls still
        // report true, so reports reaches 3.
        Store.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, "4");
        new AskNotificationPermissionAnimation(shown => reports += shown ? 1 : 0).Process(true);
        Assert.Equal(registrations, OneSignal.Registrations);

        Store.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, "5");
        new AskNotificationPermissionAnimation(shown => reports += shown ? 1 : 0).Process(true);
        new AskNotificationPermissionAnimation(shown => reports += shown ? 1 : 0).Process(true);

        Assert.Equal(registrations + 1, OneSignal.Registrations);
        Assert.Equal(1, PlayerPrefs.GetInt("NotificationsAsked"));
        Assert.Equal(3, reports);
    }
}
