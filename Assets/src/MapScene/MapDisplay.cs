using UnityEngine;

namespace MapScene
{
    /// <summary>
    /// Base of the buttons that the map shows for running features.
    /// </summary>
    public class MapDisplay : MonoBehaviour
    {
    }
}
