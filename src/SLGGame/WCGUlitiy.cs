/*
 * Static progress helpers for the launch phases: init, local resource expansion, remote resource
 * update, resource init load, and main-stage entry. Each SetProgress forwards a fraction, its
 * display text and a tip key to the login stage's launch-progress display. Reset and done calls go
 * to the add-scene loading UI, whose ProgressComplete flag WCGGStageMain polls before finishing
 * entry. The remote-update, resource-init and main-stage variants also tell the loading background
 * to show its progress bar first.
 */
using GarvaFen;
using System;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public static class GameInitProgress
    {
        public static void SetProgress(float _process, string _processStr, string _processTipKey)
        {
            // An exception from the login stage is logged and swallowed here, so the caller
            // carries on.
            try
            {
                WCGPStageLogin.instance.setLaunchGameProcess(_process, _processStr, _processTipKey);
            }
            catch(Exception ex)
            {
                Debug.LogErrorFormat("GameInitProgress.SetProgress exception message:{0}", ex.Message);
            }
        }

        public static void GameInitDone()
        {
            WCGPUIAddSceneLoading.instance
                .SetProcessDone();
        }
    }

    [Hotfix]
    public static class GameLocalResExpandProgress
    {
        public static void SetProgress(float _process, string _processStr, string _processTipKey)
        {
            try
            {
                WCGPStageLogin.instance.setLaunchGameProcess(_process, _processStr, _processTipKey);
            }
            catch(Exception ex)
            {
                Debug.LogErrorFormat("GameLocalResExpandProgress.SetProgress exception message:{0}", ex.Message);
            }
        }
    }

    [Hotfix]
    public static class GameRemoveResUpdateProgress
    {
        public static bool ProgressComplete
        {
            get
            {
                return WCGPUIAddSceneLoading.instance.ProgressComplete;
            }
        }

        /// <summary>
        /// Unlike the other resets, this one also disables progress increase on the loading UI
        /// after resetting it.
        /// </summary>
        public static void ResetProgress()
        {
            WCGPUIAddSceneLoading.instance
                .ResetProgress();

            WCGPUIAddSceneLoading.instance
                .DisableIncrease();
        }


        public static void SetProgress(float _process, string _processStr, string _processTipKey)
        {
            try
            {
                // The progress bar is shown before the value is set, on every call.
                SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance
                    .ShowProgress(true);
                WCGPStageLogin.instance.setLaunchGameProcess(_process, _processStr, _processTipKey);
            }
            catch(Exception ex)
            {
                Debug.LogErrorFormat("GameRemoveResUpdateProgress.SetProgress exception message:{0}", ex.Message);
            }
        }

        public static void GameRemoveResUpdateDone()
        {
            WCGPUIAddSceneLoading.instance
                .SetProcessDone();
        }
    }

    [Hotfix]
    public static class GameResInitLoadProgress
    {
        public static void ResetProgress()
        {
            WCGPUIAddSceneLoading.instance
                .ResetProgress();
        }


        public static void SetProgress(float _process, string _processStr, string _processTipKey)
        {
            try
            {
                SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance
                    .ShowProgress(true);
                WCGPStageLogin.instance.setLaunchGameProcess(_process, _processStr, _processTipKey);
            }
            catch(Exception ex)
            {
                Debug.LogErrorFormat("GameResInitLoadProgress.SetProgress exception message:{0}", ex.Message);
            }
        }

        public static void GameResInitDone()
        {
        }
    }

    [Hotfix]
    public static class EnterMainStageProgress
    {
        public static void ResetProgress()
        {
            WCGPUIAddSceneLoading.instance
                .ResetProgress();
        }


        /// <summary>
        /// There is no try/catch here, so an exception from either call reaches the caller, such as
        /// WCGGStageMain's entry code.
        /// </summary>
        public static void SetProgress(float _process, string _processStr, string _processTipKey)
        {
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance
                .ShowProgress(true);
            WCGPStageLogin.instance.setLaunchGameProcess(_process, _processStr, _processTipKey);
        }

        /// <summary>
        /// Marking the loading UI done is what lets WCGGStageMain's wait loop end; the transparent
        /// background scene is then closed if it had been entered.
        /// </summary>
        public static void EnterMainStageDone()
        {
            WCGPUIAddSceneLoading.instance
                .SetProcessDone();

            if (WCGPUIAddSceneTransparentBk.instance.isEntered)
                WCGPUIAddSceneTransparentBk.instance.quitScene();
        }
    }
}
