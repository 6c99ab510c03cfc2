/*
 * Declares the state of a generic tutorial window: the current step and its object, the trigger
 * type being listened for, drag position, click timing, and lists of effect infos for clicks, step
 * entry and each drag phase. It also provides two overridable hooks around entering a step.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public abstract partial class _ATWCGGGUIWndTutoriallBase<T>
    {
        /// <summary>
        /// A static field in a generic class is separate for each closed type. So each distinct T
        /// gets its own container, not one shared by every tutorial window.
        /// </summary>
        private static ALResObjSingleContainer _m_alResObjList;

        private string _m_sAssetPath;
        private string _m_sAssetName;
        private string _m_sDetailPath;
        private string _m_sClickEvent;
        protected int _m_iCurStepIndex;
        protected int curInvokeStep;
        protected WCGGGUIMonoTutorialStep _m_oCurStepObj;
        private SLGTutorialTriggerType _m_eListenTutorialTriggerType;
        private Vector2 _m_vDragPos;
        private float _m_fNextClickCanResponseTime;
        private List<WCGTutorialEffectSerializeInfo> _m_lClickDealFuncInfo;
        private List<WCGTutorialEffectSerializeInfo> _m_lStepDealFuncInfo;
        private List<WCGTutorialEffectSerializeInfo> _m_lDragBeginFuncInfo;
        private List<WCGTutorialEffectSerializeInfo> _m_lDragFuncInfo;
        private List<WCGTutorialEffectSerializeInfo> _m_lDragEndFuncInfo;
        private List<WCGTutorialEffectSerializeInfo> _m_lDragFailureFuncInfo;

        /// <summary>Whether the entered step runs its entry effects.</summary>
        protected bool excute;

        /// <summary>The dragged object's own scale, given back when a drop misses.</summary>
        private GameObject go
        {
            // Returns null when there is no current step or it has no drag info; otherwise returns
            // the step's drag object.
            get { return null == _m_oCurStepObj || null == _m_oCurStepObj.dragInfo ? null : _m_oCurStepObj.dragInfo.dragGo; }
        }

        /// <summary>False keeps a new step from being entered (the window decides when).</summary>
        protected virtual bool beforeEnterNewStep()
        {
            // The base implementation always allows entry.
            return true;
        }

        /// <summary>
        /// Empty by default; subclasses add work after a step is entered.
        /// </summary>
        protected virtual void afterEnterNewStep()
        {
        }
    }
}
