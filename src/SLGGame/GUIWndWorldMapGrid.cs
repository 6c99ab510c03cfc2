/*
 * Draws one grid-cell marker over a world-map city. RefreshGridInfo picks a flag style from the
 * city state and the owning guild. SetFlag switches the normal, guild and enemy objects, tints the
 * flag and shows the team count. SetPosition places the marker by projecting a world point onto
 * the UI canvas. RefreshAnim plays or rewinds the animation for the last state that SetFlag
 * stored; _onWndInitDone must build the colour list before SetFlag runs.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIWndWorldMapGrid : _ATALBasicUISubWnd<GUIMonoWorldMapGrid>
	{
		public GUIWndWorldMapGrid(GUIMonoWorldMapGrid _wnd)
			: base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			// Colours are indexed by state: 0 normal, 1 guild, 2 enemy, 3 safe.
			_m_aColors = new List<Color>();
			_m_aColors.Add(new Color(1f, 1f, 1f));
			_m_aColors.Add(new Color(0f, 0f, 1f));
			_m_aColors.Add(new Color(1f, 0f, 0f));
			_m_aColors.Add(new Color(0f, 1f, 0f));
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		private void SetFlag(int _num, int _state = 0)
		{
			// State 3 hides all three objects but still takes the fourth colour.
			ALUGUICommon.setGameObjEnable(wnd.goNormal, _state == 0);
			ALUGUICommon.setGameObjEnable(wnd.goGuild, _state == 1);
			ALUGUICommon.setGameObjEnable(wnd.goEnemy, _state == 2);
			_m_vState = _state;
			if (null != wnd.imgFlag)
			{
				wnd.imgFlag.color = _m_aColors[_state];
			}
			// A team count of zero hides the flag by scaling it to 0.
			ALUGUICommon.setUIObjScale(wnd.goFlag, (_num != 0) ? 1 : 0);
			ALUGUICommon.setLabelTxt(wnd.txtNum, _num);
		}

		public void RefreshGridInfo(WorldCityInfo _worldCityInfo, int _grid)
		{
			// _grid is 1-based, so with Count 4 a _grid of 4 reads index 3.
			if (_worldCityInfo == null || _worldCityInfo.gridInfoList == null || _worldCityInfo.gridInfoList.Count < _grid)
			{
				Debug.LogError("设置大地图格子信息出错！");
				hideWnd();
				return;
			}
			// The grid is hidden first; only the Battle case shows it again.
			ALUGUICommon.setUIObjScale(wnd.goGrid, 0f);
			_m_vShowGrid = false;
			WorldCityGridInfo worldCityGridInfo = _worldCityInfo.gridInfoList[_grid - 1];
			switch (_worldCityInfo.state)
			{
			case WorldCityState.Normal:
				SetFlag(worldCityGridInfo.playerTeamListNum);
				break;
			case WorldCityState.Battle:
				ALUGUICommon.setUIObjScale(wnd.goGrid, 1f);
				_m_vShowGrid = true;
				// An owner id of 0 means no guild holds the cell, so the flag is hidden.
				if (worldCityGridInfo.ownGuildId == 0)
				{
					SetFlag(0);
				}
				else if (worldCityGridInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId)
				{
					SetFlag(worldCityGridInfo.playerTeamListNum, 1);
				}
				else
				{
					SetFlag(worldCityGridInfo.playerTeamListNum, 2);
				}
				break;
			case WorldCityState.Safe:
				SetFlag(worldCityGridInfo.playerTeamListNum, 3);
				break;
			case WorldCityState.Close:
			case WorldCityState.Truce:
				SetFlag(0);
				break;
			}
		}

		public void SetPosition(Vector3 _position)
		{
			// The control camera maps the world point to screen space, then the UI camera maps it
			// into the canvas; if that fails, the position stays unchanged.
			if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, WCGCameraController.instance.controlCamera.WorldToScreenPoint(_position), Singleton<WCGGame>.instance.mainCamera.uiCamera, out var _localPosition))
			{
				ALUGUICommon.setUIPos(wnd.gameObject, new Vector3(_localPosition.x, _localPosition.y, 4f));
			}
		}

		private void RefreshAnim(Animation _anim, bool _play)
		{
			if (_anim == null)
			{
				return;
			}
			if (_play)
			{
				_anim.Play();
				return;
			}
			// Rewinds to the first frame and samples it before stopping, so the marker rests at
			// its start pose.
			_anim["WorldCityGrid"].time = 0f;
			_anim.Sample();
			_anim.Stop();
		}

		public void RefreshAnim(bool _play)
		{
			Animation _anim = null;
			// State 3 has no animation, so RefreshAnim receives null and returns without doing
			// anything.
			if (_m_vState == 0)
			{
				_anim = wnd.aniNormal;
			}
			else if (_m_vState == 1)
			{
				_anim = wnd.aniGuild;
			}
			else if (_m_vState == 2)
			{
				_anim = wnd.aniEnemy;
			}
			RefreshAnim(_anim, _play);
		}

		public bool GetIsShowGrid()
		{
			return _m_vShowGrid;
		}
	}
}
