using UnityEngine;

namespace NewMapScene
{
    /// <summary>
    /// What the map shows over its levels.
    /// </summary>
    public class NewMapContent : MonoBehaviour
    {
        public MapScene.PiggyBankDisplay PiggyBankDisplay;
    }
}
