using System.Linq;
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

    /// <summary>The names of the dialogs on screen, the newest last.</summary>
    public static string OpenDialogs()
    {
        return string.Join(", ", Object.FindObjectsOfType<SimpleDialog>().Where(d => !d.IsClosing).Select(d => d.name));
    }
}
