namespace Dialogs.BuyCoins
{
    public class BuyCoinsDialog
    {
        /// <summary>
        /// What led to the last coin purchase.
        /// </summary>
        public static string TriggerReason;
    }
}
