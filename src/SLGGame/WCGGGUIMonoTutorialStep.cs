using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// One step of a tutorial window: what it shows and hides, the area it points at, the button
    /// that goes on, and the effects it runs on entry and on click.
    /// </summary>
    public class WCGGGUIMonoTutorialStep : MonoBehaviour
    {
        public RectTransform nextStepBtn;
        public RectTransform MoveMaskRect;
        public string moveMaskRectStr = string.Empty;
        public bool isMoveMaskEnable;
        public float delayInitMoveMaskTime;
        public float delayClickResponseTime;
        public string stepCondition = string.Empty;
        public string stepDealFunc = string.Empty;
        public string clickDealFunc = string.Empty;
        public List<WCGGGUIMonoTutorialStepDealCondFunc> clickPreDealFunc = new List<WCGGGUIMonoTutorialStepDealCondFunc>();
        public SLGTutorialTriggerType triggerType;
        public WCGGGUIMonoTutorialDragInfo dragInfo;
        public List<GameObject> enableGo = new List<GameObject>();
        public List<GameObject> disableGo = new List<GameObject>();
        public List<GameObject> exitEnableGo = new List<GameObject>();
        public List<GameObject> exitDisableGo = new List<GameObject>();
        public int showHeroID;
        public RawImage imgHeroAvatar;
        public int gudieVoiceMainId;
        public int guideVoiceSubId;
    }
}
