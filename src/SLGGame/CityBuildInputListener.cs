/*
 * Routes mouse and touch input for the city-building view. Update counts how many of the two
 * tracked buttons (operate and assist) have a press started, and scales the camera when both have.
 * The drag callbacks either move the selected building through CityBuildMgr or pan the camera
 * through CityBuildCameraControl. OnDragStart picks that mode in _m_isDragBuilding, and OnDrag and
 * OnDragEnd read it back. Clicks are sent to a handler by lock state and object tag. A long press
 * during an unfinished tutorial opens a prompt that offers to quit it.
 */
using UnityEngine;
using XLua;
using System;
using GarvaFen;
using Entitas;
namespace SLGGame
{
	public class CityBuildInputListener:_AWCGInput {
		public CityBuildInputListener ()
			: base()
		{
			
			
			return;
		}
		public override void Update ()
		{
			 MouseOrTouch _op_touch = null;
			MouseOrTouch _ass_touch = null;
			
			// The count is reset before the camera check, so while the main camera is disabled
			// every other handler sees zero presses.
			this.pressCount = 0;
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			_op_touch = Singleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN  );
			_ass_touch = Singleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN  );
			if ( _op_touch.pressStarted )
			{
				
				this.pressCount += 1;
			}
			if ( _ass_touch.pressStarted )
			{
				
				this.pressCount += 1;
			}
			// Pinch-scaling needs both buttons held. Setting _m_isTwoTouch lets the next
			// one-finger OnDrag reset the pan origin, so the camera does not jump from a stale
			// start point.
			if ( this.pressCount == 2 )
			{
				if ( this.IsTutorial(   ) )
				{
					
					return;
				}
				this._m_isTwoTouch = true;
				Singleton<CityBuildCameraControl>.instance.ScaleCamera(_op_touch, _ass_touch );
			}
			
			return;
		}
		public override void OnPress (UnityEngine.GameObject _go, bool _press)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			if ( this.IsTutorial( ) )
			{
				
				return;
			}
			
			return;
		}
		public override void OnDragStart (UnityEngine.GameObject _go, MouseOrTouch _touchInfo)
		{
			MouseOrTouch _mouse_op = null;
			MouseOrTouch _mouse_ass = null;
			UnityEngine.Vector2 _begin_pos = default(UnityEngine.Vector2);
			CityBuildingView _building_view = null;
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			if ( this.IsTutorial(  ) )
			{
				
				return;
			}
			// With two presses active the pinch owns the camera, so any pending pan data is
			// dropped.
			if ( this.pressCount >= 2 )
			{
				Singleton<CityBuildCameraControl>.instance.ClearDragInfo();
				
				return;
			}
			_mouse_op = Singleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
			_mouse_ass = Singleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
			// The pan origin comes from the operate button if its press started, and from the
			// assist button otherwise.
			if ( _mouse_op.pressStarted )
			{
			    _begin_pos = _mouse_op.pos;
			}
			else
			{
			    _begin_pos = _mouse_ass.pos;
			}
			// A building drag only begins when the touched object is the currently selected
			// building, the other-player lock is off and the building's reference data marks it
			// MoveAble. In every other case control falls through to a camera pan.
			_building_view = CityBuildMgr.instance.buildingFactory.GetBuildingViewById(_go.GetInstanceID()  );
			if ( _building_view != null )
			{
			    if (_building_view == CityBuildMgr.instance.CurrentBuildingView && !Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding  )
			    {
					SLGGame.RefData.BuildingInfo _refData = CityBuildMgr.instance.CurrentBuildingInfo.RefData;
					if ( _refData.MoveAble )
					{
						this._m_isDragBuilding = true;
						CityBuildMgr.instance.DragBuildingBegin(_touchInfo.pos );
						
						return;
					}
			    }
			}
			// This is cleared here so a finished building drag cannot carry over into a camera
			// pan.
			this._m_isDragBuilding = false;
			Singleton<CityBuildCameraControl>.instance.RecordBegin(_begin_pos );
			Singleton<CityBuildCameraControl>.instance.addDragOpSerialize();
			
			return;
		}
		public override void OnDragOver (UnityEngine.GameObject _overGo, UnityEngine.GameObject _dragGo)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			
			return;
		}
		public override void OnDragOut (UnityEngine.GameObject _outGo, UnityEngine.GameObject _dragGo)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			
			return;
		}
		public override void OnDrag (UnityEngine.GameObject _go, UnityEngine.Vector2 _delta, MouseOrTouch _touchInfo)
		{
			UnityEngine.Vector3 _start_pos = default(UnityEngine.Vector3);
			UnityEngine.Vector3 _end_pos = default(UnityEngine.Vector3);
			UnityEngine.Vector3 _delta_pos = default(UnityEngine.Vector3);
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			if ( this.IsTutorial( ) )
			{
				
				return;
			}
			if ( this.pressCount >= 2 )
			{
				Singleton<CityBuildCameraControl>.instance.ClearDragInfo();
				
				return;
			}
			// The world-space offset runs from the touch's begin position to its current one, so
			// it is cumulative since the drag started. The per-frame _delta argument is not used.
			if ( this._m_isDragBuilding && !Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding )
			{
			    _start_pos = WCGCameraController.instance.controlCamera.ScreenToWorldPoint( ( UnityEngine.Vector3 )_touchInfo.beginPos
			     );
			    _end_pos = WCGCameraController.instance.controlCamera.ScreenToWorldPoint( ( UnityEngine.Vector3 )_touchInfo.pos
			     );
			    _delta_pos = _end_pos - _start_pos;
			    CityBuildMgr.instance.DragBuilding(_go, _touchInfo.pos, _delta_pos );
			    
			    return;
			}
			// This is the first single-finger drag after a pinch. It re-records the origin at the
			// current position before panning continues.
			if ( this._m_isTwoTouch )
			{
			    this._m_isTwoTouch = false;
			    Singleton<CityBuildCameraControl>.instance.RecordBegin(_touchInfo.pos );
			}
			Singleton<CityBuildCameraControl>.instance.ChangeMousePos(_touchInfo.pos );
			
			return;
		}
		public override void OnDragEnd (UnityEngine.GameObject _go)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			if ( this.IsTutorial( ) )
			{
				
				return;
			}
			if ( this.pressCount >= 2 )
			{
				Singleton<CityBuildCameraControl>.instance.ClearDragInfo();
				
				return;
			}
			// Releasing a building drag calls ConfirmBuilding(false) and skips the camera's
			// drag-end handling.
			if ( this._m_isDragBuilding && !Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding )
			{
			    CityBuildMgr.instance.ConfirmBuilding(false);
			    
			    return;
			}
			Singleton<CityBuildCameraControl>.instance.onDragEnd();
			
			return;
		}
		public override void OnDrop (UnityEngine.GameObject _dropGo, UnityEngine.GameObject _dragGo)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			
			return;
		}
		public override void OnClick (UnityEngine.GameObject _go)
		{
			
			if ( Singleton<WCGGame>.instance.isInTutorial )
			{
				
				return;
			}
			if (!WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			// Unlike the other handlers, this one blocks clicks on isInTutorial directly. So any
			// tutorial stops clicks, even in the Create or Fix states.
			if ( CityBuildMgr.instance.CurrentState == CityBuildingState.Create || CityBuildMgr.instance.CurrentState == CityBuildingState.Fix || SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.isShow  )
			{
				
				return;
			}
			// Same threshold as the pressCount >= 2 checks elsewhere. A click is ignored while
			// both buttons are down.
			if ( this.pressCount > 1 )
			{
				
				return;
			}
			// While the other-player lock is on, every click goes to that manager before any tag
			// dispatch.
			if ( Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding )
			{
				Singleton<OtherPlayerCityBuildingMgr>.instance.OnClickBuilding(_go);
				
				return;
			}
			// Tagged objects get their own handlers. Anything untagged is treated as a building
			// click.
			if ( _go.tag == "BuildingBubble" )
			{
			    Singleton<BuildingBubbleMgr>.instance.OnClickBuildingBubble(_go);
			    
			    return;
			}
			if ( _go.tag == "PatrolMonster" )
			{
			    Singleton<CityPatrolActorMgr>.instance.OnClickMonster(_go);
			    
			    return;
			}
			CityBuildMgr.instance.OnClickBuilding(_go);
			
			return;
		}
		public override void OnDoubleClick (UnityEngine.GameObject _go)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			
			return;
		}
		public override void OnContinuePress (UnityEngine.GameObject _go, float _time)
		{
			
			// This check runs before the camera and tutorial guards, so the prompt can open even
			// with the main camera disabled. showTip stops it reopening on later calls until
			// ResumeTutorial clears it. QuitTutorial and ResumeTutorial are passed to the prompt
			// as its two actions.
			if ( !this.showTip && _time > 5f && !Singleton<TutorialMgr>.instance.IsCompleteTutorial() )
			{
				this.showTip = true;
				Singleton<TutorialMgr>.instance.HideTutorialWnd(false);
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage( "GuideOver"), new System.Action( QuitTutorial), new System.Action( this.ResumeTutorial), true );
			}
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			if ( this.IsTutorial(  ) )
			{
				
				return;
			}
			if ( this.pressCount >= 2 || Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding )
			{
				
				return;
			}
			// A long press only reaches the building once _time passes 0.5. Shorter holds do
			// nothing here.
			if ( _time > 0.5f )
			{
			    CityBuildMgr.instance.OnContinuePressBuilding(_go);
			}
			
			return;
		}
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so this is (tutorial and state not Create or Fix) or
		/// guide dialogue shown or movement mask shown. For example, in a tutorial with state
		/// Create, it returns false unless a dialogue or mask is up, so placement input still
		/// works.
		/// </summary>
		private bool IsTutorial ()
		{
			
			return Singleton<WCGGame>.instance.isInTutorial && CityBuildMgr.instance.CurrentState != CityBuildingState.Create && CityBuildMgr.instance.CurrentState != CityBuildingState.Fix || SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.isShow || WCGGGUIWndMovementMask.instance.isShow;
		}
		public override void OnHold (UnityEngine.GameObject _go)
		{
			
			if ( !WCGCameraController.instance.MainCameraEnable )
			{
				
				return;
			}
			if ( this.pressCount >= 2 )
			{
				
				return;
			}
			
			return;
		}
		/// <summary>
		/// Sends the quit message, marks the tutorial complete and closes the blank mask window.
		/// </summary>
		private static void QuitTutorial ()
		{
			SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL, null );
			Singleton<TutorialMgr>.instance.CompleteTutorial();
			SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(true );
			
			return;
		}
		/// <summary>
		/// Clearing showTip lets a later long press show the quit prompt again.
		/// </summary>
		private void ResumeTutorial ()
		{
			this.showTip = false;
			Singleton<TutorialMgr>.instance.ShowTutorialWnd(false );
			
			return;
		}
		
		/// <summary>
		/// Ranges from 0 to 2: how many of the two tracked buttons had a press started at the last
		/// Update.
		/// </summary>
		private int pressCount;
		
		/// <summary>
		/// Set by OnDragStart to select building movement over camera panning for the rest of the
		/// drag.
		/// </summary>
		private bool _m_isDragBuilding;
		
		/// <summary>
		/// Set during a pinch and consumed by the next OnDrag to re-record the pan origin.
		/// </summary>
		private bool _m_isTwoTouch;
		
		/// <summary>
		/// True while the quit-tutorial prompt is pending, so it opens only once.
		/// </summary>
		private bool showTip;
	}
}
