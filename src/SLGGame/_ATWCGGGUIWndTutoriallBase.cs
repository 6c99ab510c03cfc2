/*
 * Runs a tutorial overlay window by walking the window's stepList in order. Each step's serialized
 * strings are parsed into effect lists, which run when the step is entered, clicked, dragged or
 * reached by a trigger message. Showing the window enters step 0 through _stepCrossFade. Every
 * advance (next-step button, index message, trigger message, drag released on target, delayed
 * GoToNext) goes through _dealBtnClick, which runs the click effects and cross-fades to the next
 * step. Shared state is _m_iCurStepIndex, the current step object, curInvokeStep, the listened
 * trigger type and the click unlock time. A run ends after the last step or through the skip
 * button, and both paths hide the window.
 */
using GarvaFen;
using DG.Tweening;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame {
    //所有引导Ui的基类
    public abstract partial class _ATWCGGGUIWndTutoriallBase<T> : _AWCGGGUIBasicWnd<T> where T : WCGGGUIMonoTutorialWnd {

        //---------------------------------------------
        static _ATWCGGGUIWndTutoriallBase() {
            // A static constructor can only touch static members, so one resource container is
            // shared by every window of the same closed type T and is discarded between steps and
            // on discard.
            _m_alResObjList = new ALResObjSingleContainer();
        }

        //---------------------------------------------
        //构造函数
        public _ATWCGGGUIWndTutoriallBase( String _assetPath, String _assetName, String _detailPath, String _clickEvent ) : base( EALUIWndLayer.NOTICE ) {
            // Index -1 means no step is entered yet; the first _enterNewStep pre-increments it to
            // 0.
            _m_iCurStepIndex = -1;
            // curInvokeStep records the step index whose click was already processed; -1 matches
            // no step, so the first click of a run is accepted.
            curInvokeStep = -1;
            _m_sAssetPath = _assetPath;
            _m_sAssetName = _assetName;
            _m_sDetailPath = _detailPath;
            _m_sClickEvent = _clickEvent;
            // NONE means no CONTROL_TUROTIAL_SETP listener is registered; _clearTutorialTrigger
            // relies on this to skip unregistering.
            _m_eListenTutorialTriggerType = SLGTutorialTriggerType.NONE;
        }

        //---------------------------------------------
        public Vector2 DragPos {
            get {
                // Latest pointer position stored by the three drag handlers before they run their
                // effect lists.
                return _m_vDragPos;
            }
        }

        //---------------------------------------------
        //资源地址
        override protected String _monoAssetPath {
            get {
                return _m_sAssetPath;
            }
        }

        //---------------------------------------------
        //资源名字
        override protected String _monoObjName {
            get {
                return _m_sAssetName;
            }
        }

        //------------------------------------------
        //资源管理类
        override protected ALResourceCore _resourceCore {
            get {
                return SLGGameResModule.instance;
            }
        }

        //----------------------------------------------
        override protected void _onShowWnd() {
            // Tutorial index 1 additionally reports the first-download-completed event with the
            // player id and current ping.
            if ( Singleton<TutorialMgr>.instance.curTutorialIndex == 1 ) {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD( Singleton<CharacterMgr>.instance.PlayerId.ToString(), EWCGMechanistPHPEventIndex.NOVICE_TUTORIAL_FIRST_DOWNLOAD_COMPLETED, TimeUtil.Ping.ToString() );
            }
            //是否隐藏Mask
            if ( Singleton<TutorialMgr>.instance.hideMask == true ) {
                // With hideMask set, the window object is disabled but the step logic below still
                // runs.
                ALUGUICommon.setGameObjDisable( wnd.gameObject );
            }

            // Reset so a window shown again is not blocked by the step index processed in the
            // previous run.
            curInvokeStep = -1;
            // _m_oCurStepObj is null on a fresh run, so this skips the exit and end checks and
            // enters step 0.
            _stepCrossFade();
            Singleton<WCGGame>.instance.openIsInTutorial();

            Singleton<AppsFlyerMgr>.instance.CheckFirstTutorial(Singleton<TutorialMgr>.instance.curTutorialIndex);
        }

        //----------------------------------------------
        override protected void _onHideWnd() {
            // Removes the listener that _enterNewStep adds while a level-up or item-receive window
            // defers a step, so a hidden window does not resume a step later.
            SlgMsgSend.UnregisterMsg( SlgMsgType.UPDATE_STAGE_VIEW,this.UpdateWindow );
            // Deferred to the next frame, after the hide has returned, before the in-tutorial flag
            // is cleared and the next tutorial trigger is requested.
            ALMonoTaskMgr.instance.addNextFrameTask( new ALCommonActionMonoTask( () => {
				Singleton<WCGGame>.instance.closeIsInTutorial();
                Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
            } ) );
        }

        //----------------------------------------------
        override protected void _onReset() {
        }

        //----------------------------------------------
        override protected void _onDiscard() {
            if ( _m_alResObjList != null ) {
                _m_alResObjList.discard();
            }
            // Paired with the registration in _onWndInitDone.
            SlgMsgSend.UnregisterMsg( SlgMsgType.TUTORIAL_DEAL_NEXT_STEP_BUTTON,this._onDealNextStepButtonClick );
        }

        //----------------------------------------------
        override protected void _onWndInitDone() {
            if ( wnd == null || this.wnd.stepList == null ) {
                return;
            }
            // Wires every step's next-step button to _OnBtnClick; steps without a button advance
            // only through messages, triggers, drags or GoToNext.
            for ( int i = 0;i < wnd.stepList.Count;i++ ) {
                RectTransform objButton = wnd.stepList[ i ].nextStepBtn;
                if ( objButton != null ) {
                    ALUGUICommon.combineBtnClick( objButton.gameObject,_OnBtnClick );
                    // Only step 0 takes the detail path and click event given to the constructor,
                    // and only when that step has a button. A null or empty argument keeps the
                    // value set on the step object.
                    if ( i == 0 ) {
                        if ( !string.IsNullOrEmpty( _m_sDetailPath ) ) {
                            wnd.stepList[i].moveMaskRectStr = _m_sDetailPath;
                        }
                        if ( !string.IsNullOrEmpty( _m_sClickEvent ) ) {
                            wnd.stepList[ i ].clickDealFunc = _m_sClickEvent;
                        }
                    }
                }
            }
            ALUGUICommon.combineBtnClick( wnd.skipBtn,_onSkipBtnClick );
            // Lets an outside sender advance the tutorial by posting the index of the step it
            // belongs to; see _onDealNextStepButtonClick.
            SlgMsgSend.RegisterMsg( SlgMsgType.TUTORIAL_DEAL_NEXT_STEP_BUTTON, this._onDealNextStepButtonClick );
        }

        //重置引导数据
        protected void _resetData() {
            // Clearing the step object makes the next _stepCrossFade start again at step 0 without
            // exit or end handling.
            _m_oCurStepObj = null;
            _m_iCurStepIndex = -1;
            curInvokeStep = -1;
        }
        //----------------------------------------------
        /// <summary>
        /// 引导步骤监听处理
        /// </summary>
        protected void _onTutorialTrigger( object _objs ) {
            SlgMsgTutorialTriggerType _obj = ( SlgMsgTutorialTriggerType )_objs; 
            // FAIL is handled whatever type is listened for. The index is moved back one so that
            // _stepCrossFade, which pre-increments, enters the same step again. Example: at step 3
            // the index becomes 2, the cross-fade exits step 3 and enters index 3 afresh.
            if ( _obj.type == SLGTutorialTriggerType.FAIL ) {
                _m_iCurStepIndex--;
                _stepCrossFade();
                return;
            }
            // Any other trigger type counts only when it matches the type set by stepDeal for the
            // current step.
            if ( _obj.type != _m_eListenTutorialTriggerType ) {
                return;
            }
            if ( _obj.type == SLGTutorialTriggerType.PROTOCOL ) {
                // stepDeal leaves the blank mask open for PROTOCOL steps, so it is closed here
                // before advancing.
                SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
            }
            _dealBtnClick();
        }

        //----------------------------------------------
        /// <summary>
        /// 引导最后回调监听
        /// </summary>
        protected void _onDealNextStepButtonClick( object _objs ) {
            int _stepIndex = ( int )_objs; 
            // A message for another step index is ignored, so a late or early message cannot skip
            // the current step.
            if ( _stepIndex != this._m_iCurStepIndex ) {
                return;
            }
            _dealBtnClick();
        }
        
        //----------------------------------------------
        protected void _clearTutorialTrigger() {
            if ( _m_eListenTutorialTriggerType == SLGTutorialTriggerType.NONE ) {
                return;
            }
            // Removes the listener stepDeal registered for a step with a trigger type, so a
            // trigger meant for the previous step cannot advance the new one.
            SlgMsgSend.UnregisterMsg( SlgMsgType.CONTROL_TUROTIAL_SETP,_onTutorialTrigger );
            _m_eListenTutorialTriggerType = SLGTutorialTriggerType.NONE;
        }


        private void _OnBtnClick(GameObject _go) {
            // A click before the step's delayClickResponseTime has passed is ignored and keeps the
            // handler; the first accepted click removes it so that a repeated tap cannot queue a
            // second advance for the same button.
            if ( Time.realtimeSinceStartup < _m_fNextClickCanResponseTime ) {
                return;
            }
            ALUGUICommon.removeBtnClick(_go,_OnBtnClick);
            _dealBtnClick(_m_fNextClickCanResponseTime);
        }

		/// <summary>
		/// 引导继续沿进度走
		/// </summary>
		/// <param name="_time">Time.</param>
		public void GoToNext(float _time) {
			// Captures the index now so the delayed task advances only if the tutorial is still on
			// that step after _time seconds. If the player advanced meanwhile, the task does
			// nothing.
			int tempIndex = _m_iCurStepIndex;
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => {
				if(tempIndex == _m_iCurStepIndex) {
					_dealBtnClick();
				}
			}), _time);
		}

        //----------------------------------------------
        //监听处理下一步
        private void _dealBtnClick( float _nextClickCanResponseTime = 0.0f ) {
            // Refuses to advance when there is no window or step list, when the index is past the
            // last step, or before the given unlock time (0 means no time limit).
            if ( this.wnd == null || this.wnd.stepList == null || this.wnd.stepList.Count - 1 < _m_iCurStepIndex ||
                Time.realtimeSinceStartup < _nextClickCanResponseTime ) {
                    return;
            }
            // Only one advance per step index: a second call for the same step from another
            // source, such as a button and a message, returns here.
            if (curInvokeStep == _m_iCurStepIndex)
                return ;
            curInvokeStep = _m_iCurStepIndex;
            // The blank mask window is opened while effects run and the next step is entered;
            // stepDeal, drag failure or movement-mask setup close it again.
            SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow();
            bool useElse = false;
            // Pre-deal entries are tried in list order. The first entry whose condition group
            // (read with the "stepC" tag) is enabled runs its own effect string instead of the
            // step's click effects, and later entries are not checked.
            if ( _m_oCurStepObj.clickPreDealFunc != null && _m_oCurStepObj.clickPreDealFunc.Count > 0 ) {
                WCGGGUIMonoTutorialStepDealCondFunc clickPreDealfunc = null;
                for ( int i = 0;i < _m_oCurStepObj.clickPreDealFunc.Count;i++ ) {
                    clickPreDealfunc = _m_oCurStepObj.clickPreDealFunc[ i ];
                    if ( clickPreDealfunc == null ) {
                        continue;
                    }
                    WCGTutorialConditionGroupObj conditionObj = WCGTutorialConditionGroupObj.readConditionGroupList( clickPreDealfunc.tutorialCondition, "stepC" );
                    if ( Singleton<WCGTutorialConditionDeal>.instance.IsEnable( conditionObj ) ) {
                        _dealStepStr( clickPreDealfunc.tutorialDealFunc );
                        useElse = true;
                        break;
                    }
                }
            }
            if ( !useElse ) {
                // Click effects were parsed when the step was entered by stepDeal.
                _dealStepStr( _m_lClickDealFuncInfo );
            }
            _stepCrossFade();
        }

        //-----------------------------------------------------------------------------------------
        //跳过按钮监听
        private void _onSkipBtnClick( GameObject _eventData ) {
            // The skip button shares the current step's click unlock time.
            if ( UnityEngine.Time.realtimeSinceStartup < _m_fNextClickCanResponseTime ) {
                return;
            }
            _tutorialSkipEndDeal();
        }
        
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// 引导到下一步操作
        /// </summary>
        virtual protected void _stepCrossFade() {
            if ( wnd == null ) {
                return;
            }
            // The movement mask and trigger listener belong to the step being left, so they are
            // removed before the next step is entered.
            _discardMovementMask();
            _clearTutorialTrigger();
            //退出上一步
            if ( _m_oCurStepObj != null ) {
                _ExitCurStep();
                //判断是否结束
                if ( _checkEndofTutorial() ) {
                    SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
                    hideWnd();
                    return;
                }
            }
            if ( _m_alResObjList != null ) {
                // Resource objects created for the previous step are discarded before the new one
                // is entered.
                _m_alResObjList.discard();
            }
            _enterNewStep( true );
            //引导步数检测
            if ( wnd.stepList == null || _m_oCurStepObj == null || _m_oCurStepObj.stepDealFunc == null ) {
                Debug.LogError( "can not find StepStr,check Monownd's stepList." );
                return;
            }
        }
        public void stepCrossFade(){
            _stepCrossFade();
        }
        
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// 进入一个引导步骤
        /// </summary>
        /// <param name="_next"></param>
        protected void _enterNewStep( bool _next ,bool _excute = true) {
            if ( wnd == null || this.wnd.stepList == null ) {
                return;
            }
            // Pre-increments or pre-decrements the shared index in place.
            _m_iCurStepIndex = _next ? ++_m_iCurStepIndex : --_m_iCurStepIndex;
            // The clamp keeps the lookup in range while the index itself may be out of range.
            // Example: stepping back from 0 sets the index to -1 but loads step 0's object.
            _m_oCurStepObj = this.wnd.stepList[ Mathf.Clamp( _m_iCurStepIndex,0,this.wnd.stepList.Count - 1 ) ];
            // beforeEnterNewStep can stop the entry after the index and step object are already
            // updated.
            if (!beforeEnterNewStep()) {
                return;
            }
            // Stored so that a deferred EnterNextStep passes the same execute flag to stepDeal.
            this.excute = _excute;
            // While a level-up or item-receive window is showing, the tutorial window is hidden.
            // The step is resumed through UPDATE_STAGE_VIEW messages in UpdateWindow.
            if(SLGBasicUIWnd<GUIWndPlayerLevelUp, GUIMonoPlayerLevelUp>.instance.isShow || SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.isShow) {
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_STAGE_VIEW, this.UpdateWindow);
				Singleton<TutorialMgr>.instance.HideTutorialWnd();
            } else {
                EnterNextStep();
            }
        }

        private void EnterNextStep() {
            // A step with no condition string is handled at once. Otherwise stepDeal waits two
            // frames through two nested next-frame tasks.
            if(_m_oCurStepObj != null && string.IsNullOrEmpty(_m_oCurStepObj.stepCondition)) {
                stepDeal(excute);
            } else {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                        stepDeal(excute);
                    }));
                })); 
            }
        }

        private void UpdateWindow(object _obj) {
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                // Each stage-view update is checked one frame later. The step resumes only once
                // both blocking windows are closed, and the listener is then removed so this runs
                // once.
                if (!SLGBasicUIWnd<GUIWndPlayerLevelUp, GUIMonoPlayerLevelUp>.instance.isShow && !SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.isShow) {
                    SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_STAGE_VIEW, this.UpdateWindow);
                    Singleton<TutorialMgr>.instance.ShowTutorialWnd();
                    EnterNextStep();
                }    
            }));
        }

        private void SetAvantar(int _heroId){
            // The exhibition camera object is enabled before the hero model is loaded into the
            // step's avatar image object.
            ALUGUICommon.setGameObjEnable(WCGGame.instance.mainCamera.tutorialExhibitionCamera.gameObject);
            ActorExhibitionMgr.instance.LoadActor(_heroId, _m_oCurStepObj.imgHeroAvatar.gameObject, true);
        }


        //相应一个步骤（显示相关的面板，来一段对话等）
        protected void stepDeal( bool _excute) {
            if ( _m_oCurStepObj == null ) {
                return;
            }
			// Reports the step as "tutorialVersion_tutorialIndex_stepIndex", for example version,
			// tutorial 2, step 0 gives "<version>_2_0".
			WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processADForTutorial(StringUtil.StringBuild(GeneralTable.Instance.TutorialVersion,"_",Singleton<TutorialMgr>.instance.curTutorialIndex,"_",_m_iCurStepIndex));
            // When the step's condition effects are not met, the step is skipped. Its enable and
            // disable lists are applied as if it had run, and the tutorial cross-fades to the next
            // step without registering listeners or running step effects.
            if ( !SLGTutorialStepConditionDealMgr.instance.dealTutorialEffect( SLGTutorialStepConditionSerializeInfo.readEffectList( _m_oCurStepObj.stepCondition ) ) ) {
                _setGameObjectEnable( _m_oCurStepObj.enableGo,true );
                _setGameObjectEnable( _m_oCurStepObj.disableGo,false );
                _stepCrossFade();
                return;
            }
            _m_eListenTutorialTriggerType = _m_oCurStepObj.triggerType;
            if ( _m_oCurStepObj.triggerType != SLGTutorialTriggerType.NONE ) {
                // Registered only for steps with a trigger type; _clearTutorialTrigger removes it
                // on the next cross-fade.
                SlgMsgSend.RegisterMsg( SlgMsgType.CONTROL_TUROTIAL_SETP, _onTutorialTrigger );
            }

            if (_m_oCurStepObj.showHeroID != 0 && _m_oCurStepObj.imgHeroAvatar != null) {
                // The avatar image shows the exhibition camera's render texture, which must be
                // assigned before the camera is activated and the hero loaded.
                _m_oCurStepObj.imgHeroAvatar.texture = Singleton<WCGGame>.instance.mainCamera.tutorialExhibitionCamera.heroShowCamera.targetTexture;
                Singleton<WCGGame>.instance.mainCamera.tutorialExhibitionCamera.Active();
                SetAvantar(_m_oCurStepObj.showHeroID);
            }

            //拖拽事件初始化
            if ( _m_oCurStepObj.dragInfo != null ) {
                // Drag effect lists are parsed once per step; a step without dragInfo clears all
                // four so stale handlers from the previous step run nothing.
                _m_lDragEndFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList( _m_oCurStepObj.dragInfo.dragEndFunc );
                _m_lDragBeginFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList( _m_oCurStepObj.dragInfo.dragBeginFunc );
                _m_lDragFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList( _m_oCurStepObj.dragInfo.dragFunc );
                _m_lDragFailureFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList( _m_oCurStepObj.dragInfo.dragFailureFunc );
            }
            else {
                _m_lDragEndFuncInfo = null;
                _m_lDragBeginFuncInfo = null;
                _m_lDragFuncInfo = null;
                _m_lDragFailureFuncInfo = null;
            }
            // Clicks and skips are ignored until delayClickResponseTime seconds after the step is
            // entered.
            _m_fNextClickCanResponseTime = Time.realtimeSinceStartup + _m_oCurStepObj.delayClickResponseTime;
            LoadGuideVoice( _m_oCurStepObj.gudieVoiceMainId,_m_oCurStepObj.guideVoiceSubId,null );
            _setGameObjectEnable( _m_oCurStepObj.disableGo,false );
            //自由区域延迟初始化
            if ( _m_oCurStepObj!=null && _m_oCurStepObj.MoveMaskRect != null ) {
                // A step with a movement mask enables its enableGo list only after the mask is set
                // up in _initMovementMask, delayed by delayInitMoveMaskTime seconds.
                ALMonoTaskMgr.instance.addMonoTask( new ALCommonActionMonoTask( _initMovementMask ),_m_oCurStepObj.delayInitMoveMaskTime );
            }
            else {
                _setGameObjectEnable( _m_oCurStepObj.enableGo,true );
            }
            // The blank mask opened by _dealBtnClick stays open for PROTOCOL steps until the
            // trigger arrives. For other steps it stays open only while a movement mask will be
            // set up, which closes it itself.
            if ( _m_oCurStepObj.triggerType != SLGTutorialTriggerType.PROTOCOL ) {
               if ( !_m_oCurStepObj.isMoveMaskEnable || _m_oCurStepObj.MoveMaskRect == null ) {
                    SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
               }
            }
            
            //处理拖拽
            if ( _m_oCurStepObj.dragInfo != null ) {
                ALUGUICommon.combineBeginDrag( _m_oCurStepObj.dragInfo.dragGo,OnBeginDarg );
                ALUGUICommon.combineDrag( _m_oCurStepObj.dragInfo.dragGo,OnDarg );
                ALUGUICommon.combineEndDrag( _m_oCurStepObj.dragInfo.dragGo,OnEndDarg );
            }
            //处理一些关于该步特殊事件

            afterEnterNewStep();
            
            // Click and step effects are parsed after afterEnterNewStep runs.
            _m_lClickDealFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList( _m_oCurStepObj.clickDealFunc );
            _m_lStepDealFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList( _m_oCurStepObj.stepDealFunc );
            //处理引导函数
            if ( _excute ) {
                // With _excute false the step is shown but its step effects are not run.
                _dealStepStr( _m_lStepDealFuncInfo );
            }
        }
        //---------------------------------------------
        /// <summary>
        /// 加载引导语音
        /// </summary>
        public void LoadGuideVoice( int _mainId, int _subId, Action _loadedCall ) {
            if ( _mainId == 0 && _subId == 0 ) {
                return;
            }
        }
        //---------------------------------------------
        private bool OnGuideVoiceLoaded( _ATALObjResObj<GameObject> _resObj ) {
            if ( _resObj == null ) {
                return false;
            }
            // The created object is tracked in the shared container so the next step or discard
            // releases it.
            _resObj.createObj( _m_alResObjList );
            return true;
        }
        //-------------------------------------------
        private void OnBeginDarg( Vector2 _position ) {
            _m_vDragPos = _position;
            _dealStepStr( _m_lDragBeginFuncInfo );
        }

        //-------------------------------------------
        private void OnDarg( Vector2 _position ) {
            _m_vDragPos = _position;
            _dealStepStr( _m_lDragFuncInfo );
        }

        //-------------------------------------------
        private void OnEndDarg( Vector2 _position ) {
            if ( _m_oCurStepObj == null || _m_oCurStepObj.dragInfo == null ) {
                return;
            }
            _m_vDragPos = _position;
            //判断释放的点是否在指定区域内
            if ( RectTransformUtility.RectangleContainsScreenPoint( _m_oCurStepObj.dragInfo.dragEndRect,_position,WCGGame.instance.mainCamera.fullCanvas.worldCamera ) ) {
                SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow();
                _dealStepStr( _m_lDragEndFuncInfo );
                // A successful drop advances directly through _stepCrossFade, without the
                // curInvokeStep check in _dealBtnClick.
                _stepCrossFade();
            }
            else {
                if ( _m_oCurStepObj == null || _m_oCurStepObj.dragInfo == null ) {
                    return;
                }
                // A drop outside the target puts the dragged object back at the zero UI position,
                // resets its scale, closes the blank mask and runs the failure effects; the step
                // stays current.
                ALUGUICommon.setUIPos( _m_oCurStepObj.dragInfo.dragGo,Vector2.zero );
                _m_oCurStepObj.dragInfo.dragGo.transform.localScale = go.transform.localScale;
                SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
                _dealStepStr( _m_lDragFailureFuncInfo );
            }
        }

        //----------------------------------------------
        //回退步骤
        private void _rollStepBack() {
            if ( wnd == null ) {
                return;
            }
            if ( _m_oCurStepObj != null ) {
                _ExitCurStep();
            }
            SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow();
            _discardMovementMask();
            // Pre-decrements the index, so the previous step is entered again.
            _enterNewStep( false );
            if ( wnd.stepList == null || _m_oCurStepObj == null || _m_oCurStepObj.stepDealFunc == null ) {
                Debug.LogError( "can not find StepStr,check Monownd's stepList." );
                return;
            }

        }

        //--------------------------------------------
        protected void _ExitCurStep() {
            if ( _m_oCurStepObj == null ) {
                return;
            }
            // Exit lists are applied before the next step's enter lists, so a later step can
            // override them.
            _setGameObjectEnable( _m_oCurStepObj.exitEnableGo,true );
            _setGameObjectEnable( _m_oCurStepObj.exitDisableGo,false );
        }
        
        //--------------------------------------------
        /// <summary>
        /// 设置显示这些GameObject
        /// </summary>
        /// <param name="_GoList"></param>
        /// <param name="_enable"></param>
        private void _setGameObjectEnable( List<GameObject> _GoList , bool _enable ) {
            // A null list is a no-op, so steps may leave any of their object lists unset.
            if ( _GoList == null ) {
                return;
            }
            for ( int i = 0;i < _GoList.Count;i++ ) {
                ALUGUICommon.setGameObjEnable( _GoList[ i ],_enable );
            }
        }
        //-----------------------------------
        /// <summary>
        /// 相应该步的一些处理
        /// </summary>
        /// <param name="_str"></param>
        protected void _dealStepStr( string _str ) {
            if ( _str == null || _str == string.Empty ) {
                return;
            }
            // Step-time effects run with player id 1, while end and skip effects run with 0.
            long playerId = 1;
            WCGTutorialEffectDealMgr.instance.dealTutorialEffect( WCGTutorialEffectSerializeInfo.readEffectList( _str ), playerId );
            // TutorialMgr's clickAction is cleared after each effect run.
            Singleton<TutorialMgr>.instance.clickAction = null;
        }

        //-----------------------------------
        protected void _dealStepStr( List<WCGTutorialEffectSerializeInfo> _effectInfo ) {
            if ( _effectInfo == null ) {
                return;
            }
            long playerId = 1;
            WCGTutorialEffectDealMgr.instance.dealTutorialEffect( _effectInfo, playerId );
            Singleton<TutorialMgr>.instance.clickAction = null;
        }
        //--------------------------------------------
        //初始化自由移动引导区域
        private void _initMovementMask() {
            if ( _m_oCurStepObj == null || _m_oCurStepObj.MoveMaskRect == null ) {
                return;
            }
            // A mask rect with an empty rect string sets up nothing here.
            if ( _m_oCurStepObj.moveMaskRectStr != null && _m_oCurStepObj.moveMaskRectStr.Length > 0 ) {
                _AWCGTutorialNoticeRectDealer rectDealer = _AWCGTutorialNoticeRectDealer.readRectDealer( _m_oCurStepObj.moveMaskRectStr );
                if ( rectDealer != null ) {
                    ALMonoTaskMgr.instance.addMonoTask( new FindRectTask( rectDealer, rect => {
                        //未找到区域则结束引导
                        if ( rect.width == 0f && rect.height == 0f ) {
                            if ( _m_oCurStepObj.isMoveMaskEnable ) {
                                SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
                            }
                            _tutorialSkipEndDeal();
                            return;
                        }
                        SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow();
                        // Runs after TutorialMgr's delta time with the blank mask open, then reads
                        // the rect again with getRect before using it.
                        ALMonoTaskMgr.instance.addMonoTask( new ALCommonActionMonoTask( () => {
                            SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
                            Rect realRect;
                            if ( rectDealer.getRect( out realRect ) ) {
                                if ( realRect.width > 0 && realRect.height > 0 ) {
                                    float edgeWidth = 20f;
                                    // The rect grows by 20 through size and 20 more through width
                                    // and height, while its min corner stays put. Example: x=250,
                                    // y=175, 100x50 becomes 140x90 with center (320,220);
                                    // subtracting 20 below gives (300,200), the original center.
                                    realRect.size = realRect.size + Vector2.one * edgeWidth * 1f;
                                    realRect.width = realRect.width + edgeWidth;
                                    realRect.height = realRect.height + edgeWidth;
                                    Vector2 fixRectPos = new Vector2( realRect.center.x - edgeWidth, realRect.center.y - edgeWidth );
                                    Vector2 fixPos = new Vector2( ALMonoMain.instance.uiRootRectTrans.rect.width, ALMonoMain.instance.uiRootRectTrans.rect.height );
                                    // If the padded rect would cross the left edge, its center is
                                    // moved in to half the width and the width loses 20.
                                    if ( fixRectPos.x < realRect.width / 2 ) {
                                        fixRectPos.x = realRect.width / 2;
                                        realRect.width = realRect.width - edgeWidth;
                                    }
                                    // Same adjustment against the UI root width, using the width
                                    // after any left-edge shrink.
                                    if ( fixPos.x - fixRectPos.x < realRect.width / 2 ) {
                                        fixRectPos.x = ( fixPos.x - realRect.width / 2 );
                                        realRect.width = realRect.width - edgeWidth;
                                    }
                                    // Only the edge at the UI root height is clamped vertically.
                                    if ( fixPos.y - fixRectPos.y < realRect.height / 2 ) {
                                        fixRectPos.y = ( fixPos.y - realRect.height / 2 );
                                        realRect.height = realRect.height - edgeWidth;
                                    }
                                    realRect.center = fixRectPos;
                                    _m_oCurStepObj.MoveMaskRect.localScale = Vector3.one;
                                    // Size is applied with scale reset to 1, so the width and
                                    // height are in the mask's own units.
                                    _m_oCurStepObj.MoveMaskRect.SetSizeWithCurrentAnchors( RectTransform.Axis.Horizontal, realRect.width );
                                    _m_oCurStepObj.MoveMaskRect.SetSizeWithCurrentAnchors( RectTransform.Axis.Vertical, realRect.height );
                                    Vector2 nowPos = ALMonoMain.instance.swapUIVector(RectTransformUtility.WorldToScreenPoint(WCGGame.instance.mainCamera.fullCanvas.worldCamera, _m_oCurStepObj.MoveMaskRect.position));
                                    // Moves the mask by the difference between the target center
                                    // and its current screen point as returned by swapUIVector.
                                    _m_oCurStepObj.MoveMaskRect.anchoredPosition = _m_oCurStepObj.MoveMaskRect.anchoredPosition + fixRectPos - nowPos;
                                    //做一些调整
                                    Transform clickAni = _m_oCurStepObj.MoveMaskRect.Find("sfx_ui_click");
                                    if ( clickAni!=null ) {
                                        // The click effect child, when present, is halved and
                                        // offset to (40, -20) inside the mask.
                                        clickAni.localScale = Vector3.one * 0.5f;
                                        clickAni.localPosition = new Vector3(40, -20, clickAni.localPosition.z);
                                    }
                                }
                                if (_m_oCurStepObj.isMoveMaskEnable) {
                                    _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.enterScene(_m_oCurStepObj);
                                    // Once the movement-mask scene is initialized, the step's
                                    // enableGo list is enabled, the mask is focused, and the blank
                                    // mask is closed after the step's delay plus 0.1 seconds.
                                    _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.regInitDelegate(() => {
                                        _setGameObjectEnable(_m_oCurStepObj.enableGo, true);
                                        WCGGGUIWndMovementMask.instance.foucsTarget(_m_oCurStepObj.MoveMaskRect);
                                        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => {
                                            SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow();
                                        }), _m_oCurStepObj.delayInitMoveMaskTime + 0.1f);
                                    });
                                }else {
                                    _setGameObjectEnable(_m_oCurStepObj.enableGo, true);
                                }
                                // With hideMask set, the movement mask window stays active but its
                                // object is disabled.
                                if (Singleton<TutorialMgr>.instance.hideMask && WCGGGUIWndMovementMask.instance.isShow){
                                    ALUGUICommon.setGameObjEnable(WCGGGUIWndMovementMask.instance.wnd.gameObject, false);
                                }
                            }
                        } ), Singleton<TutorialMgr>.instance.GetDeltaTime() );
                    } ) );
                } 
            }
        }

       

        //----------------------------------
        //解除自由区域
        protected void _discardMovementMask() {
            if ( _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered ) {
                // Quits the movement-mask scene with the current step object, and only if it was
                // entered.
                _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene(_m_oCurStepObj);
            }
        }
        //------------
        //检测引导结束
        protected bool _checkEndofTutorial() {
            // Compared with the last index, so ending happens when leaving the final step, not
            // when entering it.
            if ( _m_iCurStepIndex >= wnd.stepList.Count - 1 ) {
                _tutorialEndDeal();
                return true;
            }
            return false;
        }

        //结束引导操作
        private void _tutorialEndDeal() {
            if ( wnd == null ) {
                return;
            }
            if ( this.wnd.turotialEndFunc != null && this.wnd.turotialEndFunc != string.Empty ) {
                long playerId = 0;
                // End effects run with player id 0 before the exhibition camera and tutorial
                // actors are cleared.
                WCGTutorialEffectDealMgr.instance.dealTutorialEffect( WCGTutorialEffectSerializeInfo.readEffectList( this.wnd.turotialEndFunc ), playerId );
            }
            Singleton<WCGGame>.instance.mainCamera.tutorialExhibitionCamera.Deactive();
            ActorExhibitionMgr.instance.CleanTutorialActorExhibition();
            // Data is reset before hiding, so a later show starts again at step 0.
            _resetData();
            _discardMovementMask();   
            hideWnd();

        }

        //----------------------------------
        //引导中途退出
        private void _tutorialSkipEndDeal(){
            if ( wnd == null ) {
                return;
            }
            // Runs the skip effects instead of the normal end effects. Unlike _tutorialEndDeal it
            // leaves the exhibition camera and actors as they are, but it also resets data and
            // hides.
            if ( this.wnd.skipTurotialEndFunc != null && this.wnd.skipTurotialEndFunc != string.Empty ) {
                long playerId = 0;
                WCGTutorialEffectDealMgr.instance.dealTutorialEffect( WCGTutorialEffectSerializeInfo.readEffectList( this.wnd.skipTurotialEndFunc ), playerId );
            }
            _resetData();
            _discardMovementMask();
            hideWnd();
        }
    }
}
