using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Base of every window's mono: the component on a window prefab that holds its widgets.
    /// </summary>
    public class _AALBasicUIWndMono : MonoBehaviour
    {
    }
}
