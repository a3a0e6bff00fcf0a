using System.Collections.Generic;

namespace Assets.Scripts.Billing
{
    /// <summary>
    /// The store packages, and the price shown while the store has given none.
    /// </summary>
    public static class SalesData
    {
        public static readonly CoinData PiggyBank3 = new CoinData { PackageName = "piggybank_3" };

        public static readonly CoinData PiggyBank5 = new CoinData { PackageName = "piggybank_5" };

        public static readonly Dictionary<string, string> DefaultPrices = new Dictionary<string, string>
        {
            { "piggybank_3", "$2.99" },
            { "piggybank_5", "$4.99" }
        };
    }
}
