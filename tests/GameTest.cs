using System;
using System.Reflection;
using Assets.Scripts.Billing;
using Assets.Scripts.CasualTools.SimpleProperties.DAO;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.Dialogs;
using Assets.Scripts.Extensions;
using Assets.Scripts.GamePlayScene.Mechanics;
using Assets.Scripts.MapScene;
using DAO.Entity;
using EventsManagers;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh run of the game: a new scene, empty stores, and the statics that the
/// game keeps for the whole run back at their start values.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        StandIn.NewScene();
        foreach (var type in typeof(PiggyBankEventManager).Assembly.GetTypes())
            type.GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, null);
        typeof(CaravanBillingHelper).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        SetCachedAbStatus(PiggyBankEventManager.ABStatusNone);
        PiggyBankEventManager.MinCoins = 300;
        LevelBuilder.MovedToNextLevel = false;
        DataHelper.Events.Clear();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    /// <summary>The A/B status that the bank's manager keeps for the whole run.</summary>
    protected static void SetCachedAbStatus(int status)
    {
        typeof(PiggyBankEventManager).GetField("_abStatus", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, status);
    }

    protected static SimpleDbPropertyDao Store { get { return SimpleDbPropertyDao.Instance; } }

    /// <summary>The map scene, built as the example's host builds it.</summary>
    protected static MapManager BuildMap()
    {
        return Host.BuildMap();
    }

    /// <summary>Stores the user's properties and a piggy-bank event, and hands it on.</summary>
    protected static PiggyBankEventManager StartEvent(string abStatus, int coins = 0, int id = 1, int secondsLeft = 2 * 24 * 3600, int highestLevel = 20)
    {
        Host.StoreProperties("u1", abStatus, highestLevel);
        InventoryHelper.Instance.SetItemAmount(InventoryItemType.PiggyBank, coins, true, false);
        var eventEntity = new EventEntity { Id = id, EndTime = (int)DateTimeExtensions.NowInTotalSeconds() + secondsLeft };
        DataHelper.Events.Add(eventEntity);
        GeneralEventManager.Instance.ProcessPiggyBankEvent(eventEntity);
        return GeneralEventManager.Instance.PiggyBank;
    }

    /// <summary>The dialogs on screen that are not closing, the newest last.</summary>
    protected static SimpleDialog[] OpenDialogs()
    {
        return System.Array.FindAll(UnityEngine.Object.FindObjectsOfType<SimpleDialog>(), d => !d.IsClosing);
    }

    protected static void MarkPurchased()
    {
        Store.UpdateOrCreateValueByKey("PiggyBankPurchasedu1", "1");
    }
}
