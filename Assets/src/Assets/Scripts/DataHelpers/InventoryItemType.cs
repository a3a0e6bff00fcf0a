/*
 * The item kinds InventoryHelper counts, used as its dictionary keys.
 */
namespace Assets.Scripts.DataHelpers
{
    public enum InventoryItemType
    {
        Coins,
        PiggyBank
    }
}
