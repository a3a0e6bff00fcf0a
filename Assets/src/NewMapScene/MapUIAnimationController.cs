using System;
using Assets.Scripts.DataHelpers;
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace NewMapScene
{
    /// <summary>
    /// The map's own UI animations; Instance is null outside the map.
    /// </summary>
    public class MapUIAnimationController : MonoBehaviour
    {
        public static MapUIAnimationController Instance { get; private set; }

        public GameObject CoinPrefab;
        public Transform CoinCounter;
        public TextMeshPro CoinsText;

        private void Awake()
        {
            Instance = this;
        }

        private void Start()
        {
            ShowCoins();
        }

        /// <summary>
        /// Flies coinCount coins from offset to the coin counter, then moves amount from the delayed
        /// coins into the shown total and calls onComplete.
        /// </summary>
        public void StartCoinCollectAnimation(int amount, Action onComplete, int coinCount, Vector3 offset)
        {
            var sequence = DOTween.Sequence();
            for (var i = 0; i < coinCount; i++)
            {
                var coin = Instantiate(CoinPrefab);
                coin.transform.position = transform.position + offset;
                sequence.Insert(i * 0.05f, coin.transform.DOMove(CoinCounter.position, 0.6f).SetEase(Ease.InBack)
                    .OnComplete(() => Destroy(coin)));
            }

            sequence.OnComplete(() =>
            {
                InventoryHelper.Instance.DelayedCoins -= amount;
                ShowCoins();
                if (onComplete != null)
                {
                    onComplete();
                }
            });
        }

        private void ShowCoins()
        {
            var inventory = InventoryHelper.Instance;
            CoinsText.text = (inventory.GetItemAmount(InventoryItemType.Coins) - inventory.DelayedCoins).ToString();
        }
    }
}
