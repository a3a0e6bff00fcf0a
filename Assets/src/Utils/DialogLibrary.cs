/*
 * Holds the dialog prefabs assigned in the scene and is reached through Instance, which each Awake
 * points at the newest library.
 */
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
        public GameObject PiggyBankClaimDialog;
        public GameObject NoConnectionDialog;
        public GameObject PurchaseFailedDialog;

        private void Awake()
        {
            Instance = this;
        }
    }
}
