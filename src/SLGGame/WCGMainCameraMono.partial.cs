using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class WCGMainCameraMono
    {
        public Camera uiCamera;
        public CanvasScaler canvasScaler;
        public Canvas fullCanvas;
        public HeroExhibitionCamera tutorialExhibitionCamera;
        public HeroExhibitionCamera heroExhibitionCamera;
        public GameObject audioListenerGo;
        public GameObject loginBG;
        public WCGGameSetting wcgGameSetting = new WCGGameSetting();

        private Camera _m_cMainCamera;
        private ALStepCounter _resInitStepCounter;
        private ALAutoExpandPack _m_aepAutoExpandDealer;
        private string[] tipText;
        private int _index;

        /// <summary>
        /// The child of the full canvas named after the layer, made on first use.
        /// </summary>
        public Transform getLayerTransform(EALUIWndLayer _layer)
        {
            if (null == fullCanvas)
            {
                return null;
            }
            Transform layer = fullCanvas.transform.Find(_layer.ToString());
            if (null == layer)
            {
                GameObject go = new GameObject(_layer.ToString(), typeof(RectTransform));
                go.transform.SetParent(fullCanvas.transform, false);
                layer = go.transform;
            }
            return layer;
        }
    }

    /// <summary>
    /// The debug switches of the running game and the debug overlay prefab shown when they are on.
    /// </summary>
    [Serializable]
    public class WCGGameSetting
    {
        public bool showDebug;
        public bool printProtocol;
        public GameObject debug;
    }
}
