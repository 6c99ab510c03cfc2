using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The cheat command panel on the debug overlay's object; the overlay steps aside while it is open. Its commands are
    /// the tutorial ones nothing else sends: complete or reset all tutorials, start one by its id, switch tutorials
    /// on or off (kept in the local save the tutorial manager reads). Close gives the screen back to the overlay.
    /// </summary>
    public class DebugCheat : MonoBehaviour
    {
        public static bool isOpen;

        private string _m_sTutorialId = string.Empty;

        void OnGUI()
        {
            if (!isOpen)
            {
                return;
            }
            GUILayout.BeginVertical();
            if (null != WCGGSClientListener.instance)
            {
                if (GUILayout.Button("完成所有引导"))
                {
                    Singleton<TutorialMgr>.instance.CompleteTutorial();
                    SlgMsgSend.SendMsg(SlgMsgType.COMPLETE_ALL_TUTORIAL);
                }
                if (GUILayout.Button("重置所有引导"))
                {
                    Singleton<TutorialMgr>.instance.ResetTutorial();
                    SlgMsgSend.SendMsg(SlgMsgType.RESET_ALL_TUTORIAL);
                }
                GUILayout.Label("引导ID");
                _m_sTutorialId = GUILayout.TextField(_m_sTutorialId);
                long id;
                if (GUILayout.Button("开始引导") && long.TryParse(_m_sTutorialId, out id))
                {
                    Singleton<WCGOutCombatTutorialMgr>.instance.forceTutorialStartWith(id);
                }
            }
            bool toggle = GUILayout.Toggle(Singleton<TutorialMgr>.instance.tutorialToggle, "引导开关：" + Singleton<TutorialMgr>.instance.tutorialToggle);
            if (toggle != Singleton<TutorialMgr>.instance.tutorialToggle)
            {
                Singleton<TutorialMgr>.instance.tutorialToggle = toggle;
                LocalSave.SetBool("SLGTutorialToggle", toggle);
            }
            if (GUILayout.Button("关闭"))
            {
                isOpen = false;
            }
            GUILayout.EndVertical();
        }
    }
}
