/*
 * Draws a persistent on-screen debug overlay with IMGUI. Awake keeps the object across scene loads
 * and registers a LogRenderer as the first tab. Update keeps a running FPS figure. Each OnGUI pass
 * draws either a single "show" button or the full panel. The full panel has the registered debug
 * tabs, buttons that hand control to the cheat or debug panels, the FPS and platform readout, a
 * server IP editor and a re-login button. Sizes are multiplied by times so that the controls scale
 * together.
 */
using System;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public partial class LANRARIADebug : MonoBehaviour
    {
        #region 炸弹人测试功能

        void Awake()
        {
            // Keeping the object alive lets the overlay survive the move from login into the game
            // scenes.
            DontDestroyOnLoad(gameObject);

            RegDebug(new LogRenderer());

            // The last assignment wins, so every size in Show_Open is doubled.
            times = 1;
            times = 2;
        }

        void Update()
        {
            frames++;
            float time = Time.realtimeSinceStartup;
            // Computes the average frame rate over each interval, then starts counting again. For
            // example, if updateInterval is 0.5 and 30 frames pass in 0.5 seconds, fps becomes 60.
            if (time >= lastInterval + updateInterval)
            {
                fps = frames / (time - lastInterval);
                frames = 0;
                lastInterval = time;
            }
        }

        void RegDebug(IDebug _debug)
        {
            debugList.Add(_debug);
        }

        void OnGUI()
        {
            // 作弊或调试面板
            bool isOpen = DebugCheat.isOpen || DebugPart.isOpen;
            // While the cheat or debug panel is open, this overlay draws nothing and leaves the
            // screen to that panel.
            if (isOpen)
            {
                this.isOpen = false;
                return;
            }
            Show_Open();
        }

        /// <summary>
        /// 首页
        /// </summary>
        void Show_Open()
        {
            // Nothing is drawn until a game stage exists, nor on the login stage before its UI
            // scene has been entered.
            if (GarvaFen.ALGameStageCore.instance.curGameStage == null)
            {
                return;
            }

            if (GarvaFen.ALGameStageCore.instance.curGameStage is WCGPStageLogin && !_NORRADORBasicUIScene<WCGPUISceneLogin>.instance.isEntered)
            {
                return;
            }

            if (!isShow)
            {
                GUILayout.BeginHorizontal();
                int width = 50 * times, height = 40 * times;
                // Pins the show button to the top-right corner. With times at 2, it is 100 by 80
                // pixels at x = Screen.width - 100.
                Rect rect = new Rect(Screen.width - width, 5, width, height);
                if (GUI.Button(rect, "显示"))
                {
                    isShow = true;
                }
                GUILayout.EndHorizontal();
                return;
            }

            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            for (int i = 0; i < debugList.Count; i++)
            {
                if (GUILayout.Button(debugList[i].debugName, GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    // Clicking the selected tab again closes it, so at most one tab's GUI is
                    // shown.
                    if (showIndex == i)
                    {
                        showIndex = -1;
                    }
                    else
                    {
                        showIndex = i;
                    }
                }
            }

            // 作弊
            if (GUILayout.Button("作弊命令", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                isOpen = false;
                // Opening the cheat panel makes OnGUI skip this overlay from the next frame on.
                DebugCheat.isOpen = true;
            }

            // 调试
            if (GUILayout.Button("调试", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                isOpen = false;
                DebugPart.isOpen = true;
            }

            GUILayout.BeginHorizontal();
            GUIStyle gUIStyle = new GUIStyle(GUI.skin.label);
            gUIStyle.fontSize = 30;
            GUI.color = Color.red;
            GUILayout.Label(fps.ToString("F2"), gUIStyle);
            GUILayout.EndHorizontal();
            GUILayout.Label("平台：" + GarvaFen.ALSOGlobalSetting.Instance.platType.ToString());
            GUI.color = Color.white;

            GUILayout.BeginHorizontal();
            // The field is filled from the current server address only when it is empty, so text
            // the user types survives later frames.
            if (string.IsNullOrEmpty(ipString))
            {
                ipString = SLGGame.Singleton<LANRARIAGame>.instance.GetConnectServerIpV4();
            }
            GUIStyle gUIStyle2 = new GUIStyle(GUI.skin.textField);
            gUIStyle2.fontSize = 20 * times;
            ipString = GUILayout.TextField(ipString, gUIStyle2, GUILayout.Width(100 * times), GUILayout.Height(30 * times));
            if (GUILayout.Button("修改", GUILayout.Width(50 * times), GUILayout.Height(30 * times)))
            {
                SLGGame.Singleton<LANRARIAGame>.instance.SetConnectServerIpv4(ipString);
                // Clearing the field after applying makes the next frame reload the address that
                // is now in use.
                ipString = string.Empty;
            }
            GUILayout.EndHorizontal();

            // 重连
            if (WCGGSClientListener.instance != null)
            {
                if (GUILayout.Button("重登录", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    // Applies whatever address is in the field before logging in again, then
                    // clears it so the field refreshes.
                    SLGGame.Singleton<LANRARIAGame>.instance.SetConnectServerIpv4(ipString);
                    SLGGame.Singleton<LANRARIAGame>.instance.Login(null);
                    ipString = string.Empty;
                }
            }

            // 隐藏
            if (GUILayout.Button("隐藏", GUILayout.Width(40 * times), GUILayout.Height(40 * times)))
            {
                isShow = false;
            }
            GUILayout.EndVertical();

            // The range check keeps a stale index from reaching into debugList.
            if (showIndex >= 0 && showIndex < debugList.Count)
            {
                debugList[showIndex].OnGUI();
            }

            GUILayout.EndHorizontal();
        }

        #endregion
    }
}
