/*
 * Keeps item amounts in a shared map keyed by item type, plus a delayed coin count that the map's
 * counter subtracts from the shown total until a collect animation ends.
 */
using System.Collections.Generic;

namespace Assets.Scripts.DataHelpers
{
    /// <summary>
    /// The user's item amounts.
    /// </summary>
    public class InventoryHelper
    {
        private static InventoryHelper _instance;

        private readonly Dictionary<InventoryItemType, int> _amounts = new Dictionary<InventoryItemType, int>();

        public static InventoryHelper Instance
        {
            get { return _instance ?? (_instance = new InventoryHelper()); }
        }

        /// <summary>
        /// Coins already given but not yet shown in the map's coin counter.
        /// </summary>
        public int DelayedCoins { get; set; }

        public int GetItemAmount(InventoryItemType type)
        {
            int amount;
            // An item with no entry leaves amount at 0, so it reads as zero.
            _amounts.TryGetValue(type, out amount);
            return amount;
        }

        public void SetItemAmount(InventoryItemType type, int amount, bool flag1, bool flag2)
        {
            _amounts[type] = amount;
        }

        public void AddItemAmount(InventoryItemType type, int amount, bool flag)
        {
            // Starts from zero for an unset item; a negative amount subtracts.
            _amounts[type] = GetItemAmount(type) + amount;
        }
    }
}
