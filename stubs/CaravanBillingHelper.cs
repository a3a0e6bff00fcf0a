// Stand-in for the app store's billing service, which is not rebuilt here. It answers as a store
// that takes no payment does: never ready, no cached price, every purchase fails. Only a test may
// set SucceedPurchasesForTest, to follow the code past a purchase.
using System;

namespace Assets.Scripts.Billing
{
    public class CaravanBillingHelper
    {
        private static CaravanBillingHelper _instance;

        public static CaravanBillingHelper Instance
        {
            get { return _instance ?? (_instance = new CaravanBillingHelper()); }
        }

        public bool SucceedPurchasesForTest { get; set; }

        public bool IsReady() { return false; }

        public string GetCostText(string packageName) { return null; }

        public string GetCachedCostText(string packageName) { return null; }

        public void StartPurchase(string packageName, Action<bool, string> onComplete)
        {
            onComplete(SucceedPurchasesForTest, packageName);
        }
    }
}
