/*
 * XLua Hotfix-marked MonoBehaviour whose Awake method has an empty body.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class SlgUIMgrDebugger : MonoBehaviour
    {
        void Awake()
        {
        }
    }
}
