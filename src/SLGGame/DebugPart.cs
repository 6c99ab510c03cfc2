using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The debug panel on the debug overlay's object: what the push SDK last answered (JPushMono writes it). Close gives
    /// the screen back to the overlay.
    /// </summary>
    public class DebugPart : MonoBehaviour
    {
        public static bool isOpen;
        public static string jpushExport;

        void OnGUI()
        {
            if (!isOpen)
            {
                return;
            }
            GUILayout.BeginVertical();
            GUILayout.Label("JPush：" + jpushExport);
            if (GUILayout.Button("关闭"))
            {
                isOpen = false;
            }
            GUILayout.EndVertical();
        }
    }
}
