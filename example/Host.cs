using System.Linq;
using Assets.Scripts.CasualTools.Dialogs;
using Assets.Scripts.CasualTools.SimpleProperties.DAO;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.Dialogs;
using Assets.Scripts.MapScene;
using NewMapScene;
using UnityEngine;
using Utils;

/// <summary>
/// The engine host's part: it builds the map scene from the stand-in's blank prefabs and fills the
/// simple property store with what the backend and the A/B service would have stored.
/// </summary>
public static class Host
{
    public static MapManager BuildMap()
    {
        var library = StandIn.BlankPrefab<DialogLibrary>();
        library.PiggyBankInfoDialog = StandIn.BlankPrefab<Dialogs.PiggyBankInfoDialog>().gameObject;
        library.PiggyBankClaimDialog = StandIn.BlankPrefab<PiggyBankClaimDialog>().gameObject;
        library.NoConnectionDialog = StandIn.BlankPrefab<SimpleDialog>().gameObject;
        library.NoConnectionDialog.name = "NoConnectionDialog";
        library.PurchaseFailedDialog = StandIn.BlankPrefab<SimpleDialog>().gameObject;
        library.PurchaseFailedDialog.name = "PurchaseFailedDialog";
        Object.Instantiate(library);
        Object.Instantiate(StandIn.BlankPrefab<MapUIAnimationController>());
        return Object.Instantiate(StandIn.BlankPrefab<MapManager>());
    }

    public static void StoreProperties(string userId, string abStatus, int highestLevelWon)
    {
        var store = SimpleDbPropertyDao.Instance;
        store.UpdateOrCreateValueByKey(UserIdHelper.KeyUserId, userId);
        store.UpdateOrCreateValueByKey("KeyAB_PiggyBank", abStatus);
        store.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, highestLevelWon.ToString());
    }

    /// <summary>
    /// The game's level-win step: records the level and, when the bank says so, plays the collect
    /// dialog until it has closed, its close callback adding the level's coins.
    /// </summary>
    public static Dialogs.PiggyCollectDialog WinLevel(int level)
    {
        SimpleDbPropertyDao.Instance.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, level.ToString());
        if (!EventsManagers.PiggyBankEventManager.ShouldShowPiggyCollectDialog()) return null;
        var prefab = StandIn.BlankPrefab<Dialogs.PiggyCollectDialog>();
        prefab.CoinCollectPrefab = StandIn.BlankPrefab<CollectCoin>().gameObject;
        prefab.CoinCollectTextPrefab = StandIn.BlankPrefab<TMPro.TextMeshPro>().gameObject;
        var dialog = DialogManager.Instance.ShowDialog(prefab.gameObject).GetComponent<Dialogs.PiggyCollectDialog>();
        dialog.SetOnCloseCallback(EventsManagers.GeneralEventManager.Instance.PiggyBank.LevelWin);
        while (dialog != null) StandIn.RunFrames(1);
        return dialog;
    }

    /// <summary>The names of the dialogs on screen, the newest last.</summary>
    public static string OpenDialogs()
    {
        return string.Join(", ", Object.FindObjectsOfType<SimpleDialog>().Where(d => !d.IsClosing).Select(d => d.name));
    }
}
