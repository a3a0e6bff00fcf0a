/*
 * Instantiates dialog prefabs through one lazily made shared manager, and lets each dialog set
 * itself up before its scale-in plays.
 */
using Assets.Scripts.Dialogs;
using UnityEngine;

namespace Assets.Scripts.CasualTools.Dialogs
{
    public class DialogManager
    {
        private static DialogManager _instance;

        public static DialogManager Instance
        {
            get { return _instance ?? (_instance = new DialogManager()); }
        }

        public GameObject ShowDialog(GameObject prefab)
        {
            return ShowDialog(prefab, false, false, false);
        }

        /// <summary>
        /// Creates the dialog from its prefab and plays it in, unless it closed itself on creation.
        /// </summary>
        public GameObject ShowDialog(GameObject prefab, bool flag1, bool flag2, bool flag3)
        {
            var dialogObject = Object.Instantiate(prefab);
            // The prefab's root must carry a SimpleDialog; otherwise GetComponent gives null and
            // the next call throws.
            var dialog = dialogObject.GetComponent<SimpleDialog>();
            dialog.DialogCreated();
            // DialogCreated is virtual, so a subclass may call Close inside it, which starts the
            // scale-out; playing the scale-in as well would fight that tween.
            if (!dialog.IsClosing)
            {
                dialog.PlayDialogInAnimation();
            }

            return dialogObject;
        }
    }
}
