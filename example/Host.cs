using Assets.Scripts.CasualTools.SimpleProperties.DAO;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.MapScene;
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
        library.PiggyBankInfoDialog = StandIn.BlankPrefab<Assets.Scripts.Dialogs.SimpleDialog>().gameObject;
        Object.Instantiate(library);
        return Object.Instantiate(StandIn.BlankPrefab<MapManager>());
    }

    public static void StoreProperties(string userId, string abStatus, int highestLevelWon)
    {
        var store = SimpleDbPropertyDao.Instance;
        store.UpdateOrCreateValueByKey(UserIdHelper.KeyUserId, userId);
        store.UpdateOrCreateValueByKey("KeyAB_PiggyBank", abStatus);
        store.UpdateOrCreateValueByKey(LevelHelper.KeyHighestLevelUserWon, highestLevelWon.ToString());
    }
}
