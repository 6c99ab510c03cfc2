/*
 * Runs one row of the push-notification settings, with an on toggle and an off toggle. SetData
 * stores the push type and text key, shows the label and mirrors the saved switch from SettingMgr.
 * A user click on either toggle sends ReqSetPush for that type.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace SLGGame
{
	/// <summary>
	/// <see cref="GUIWndSetUpPushItem"/>
	/// </summary>
	public partial class GUIWndSetUpPushItem : _ATALBasicUISubWnd<GUIMonoSetUpPushItem>
	{
		public GUIWndSetUpPushItem(GUIMonoSetUpPushItem _wnd) : base(_wnd) { }

		protected override void _onWndInitDone()
		{
			if ( null == wnd )
			{
				return;
			}

			wnd.tgOn.onValueChanged.AddListener(OnToggleOn);
			wnd.tgOff.onValueChanged.AddListener(OnToggleOff);
		}

		protected override void _onShowWnd()
		{
			// The label follows language changes only while the row is shown, since the handler is
			// removed on hide.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_LANGUAGE, UpdateLanguage);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_LANGUAGE, UpdateLanguage);
		}

		protected override void _onReset()
		{

		}

		protected override void _onDiscard()
		{

		}

		private void UpdateLanguage(object _obj)
		{
			ALUGUICommon.setLabelTxt(wnd.txtInfo, SLGLanguageSqlite.instance.GetLanguage(_m_vKey));
		}

		private void OnToggleOn(bool _isOn)
		{
			if (_isOn)
			{
				if (!_m_vIsInit)
				{
					Singleton<SettingMgr>.instance.ReqSetPush(_m_vType, true);
				}

				// The chosen toggle is hidden and the other one shown, so only the opposite choice
				// stays clickable.
				ALUGUICommon.setGameObjEnable(wnd.tgOn, false);
				ALUGUICommon.setGameObjEnable(wnd.tgOff, true);
			}
		}

		private void OnToggleOff(bool _isOn)
		{
			if (_isOn)
			{
				if (!_m_vIsInit)
				{
					Singleton<SettingMgr>.instance.ReqSetPush(_m_vType, false);
				}

				ALUGUICommon.setGameObjEnable(wnd.tgOn, true);
				ALUGUICommon.setGameObjEnable(wnd.tgOff, false);
			}
		}

		private void RefreshToggle(bool _isOn)
		{
			// _m_vIsInit is raised while isOn is set, because those assignments fire OnToggleOn
			// and OnToggleOff. Those handlers then skip ReqSetPush and only swap visibility.
			_m_vIsInit = true;
			wnd.tgOn.isOn = _isOn;
			wnd.tgOff.isOn = !_isOn;
			ALUGUICommon.setGameObjEnable(wnd.tgOn, !_isOn);
			ALUGUICommon.setGameObjEnable(wnd.tgOff, _isOn);
			_m_vIsInit = false;
		}

		public void SetData(SLGGame.RefData.PushMessageSwitch _info)
		{
			_m_vType = (sbyte)_info.Type;
			_m_vKey = _info.Key;
			ALUGUICommon.setLabelTxt(wnd.txtInfo, SLGLanguageSqlite.instance.GetLanguage(_m_vKey));
			RefreshToggle(Singleton<SettingMgr>.instance.GetPushToggle(_m_vType));
		}
	}
}
