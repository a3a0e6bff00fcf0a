using Assets.Scripts.Utils;
using UnityEngine;

namespace NewMapScene
{
    /// <summary>
    /// A coin that flies to where it is collected.
    /// </summary>
    public class CollectCoin : MonoBehaviour
    {
        public SpriteRenderer CoinSprite;

        public void ChangeSortingLayer(Sorting sorting)
        {
            CoinSprite.sortingLayerID = sorting.LayerId;
            CoinSprite.sortingOrder = sorting.Order;
        }
    }
}
