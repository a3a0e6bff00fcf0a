using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.GamePlayScene.Mechanics
{
    /// <summary>
    /// The hammer booster.
    /// </summary>
    public class HammerBooster2D : MonoBehaviour
    {
        private const float WindUpTime = 1.2f;
        private const float StrikeTime = 0.52f;

        /// <summary>
        /// Lifts the hammer beside the position, then swings it down onto it; the strike lands
        /// WindUpTime + StrikeTime (1.72 s) after the start.
        /// </summary>
        public IEnumerator BreakPiggy(Vector3 position)
        {
            gameObject.SetActive(true);
            transform.position = position + new Vector3(1.5f, 2f, 0);
            transform.eulerAngles = Vector3.zero;
            transform.DORotate(new Vector3(0, 0, 40), WindUpTime).SetEase(Ease.OutSine);
            yield return new WaitForSeconds(WindUpTime);

            transform.DOMove(position, StrikeTime).SetEase(Ease.InQuad);
            transform.DORotate(new Vector3(0, 0, -30), StrikeTime).SetEase(Ease.InQuad);
            yield return new WaitForSeconds(StrikeTime);
        }
    }
}
