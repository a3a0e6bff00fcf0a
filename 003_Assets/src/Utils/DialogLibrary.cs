using UnityEngine;

namespace Utils
{
    /// <summary>
    /// The dialog prefabs.
    /// </summary>
    public class DialogLibrary : MonoBehaviour
    {
        public static DialogLibrary Instance { get; private set; }

        public GameObject PiggyBankInfoDialog;

        private void Awake()
        {
            Instance = this;
        }
    }
}
