/*
 * Names one store package by its key, as SalesData defines them.
 */
namespace Assets.Scripts.Billing
{
    public class CoinData
    {
        public string PackageName;
    }
}
