using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// One unit's life bar: hp, shield on top of it (and the part of it past full hp), rage, buff icons;
	/// green for a friendly hero, red for the others; grey while another unit casts its skill.
	/// </summary>
	public class WCGGGUIWndBloodBar : _ATALBasicUISubWnd<WCGGGUIMonoBloodBar>
	{
		private List<WCGGuiWndSprite> _m_BuffIconList;

		public WCGGGUIWndBloodBar(WCGGGUIMonoBloodBar _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			_m_BuffIconList = new List<WCGGuiWndSprite>();
			for (int i = 0; i < wnd.imgBuffIconList.Count; i++)
			{
				_m_BuffIconList.Add(new WCGGuiWndSprite(wnd.imgBuffIconList[i]));
			}
		}

		public void InitBar(EWCGRelationType _type, float _hp, float _sp)
		{
			ALUGUICommon.setGameObjEnable(wnd.goFriend, _type == EWCGRelationType.FRIENDHERO);
			ALUGUICommon.setGameObjEnable(wnd.goEnemy, _type != EWCGRelationType.FRIENDHERO);
			RefreshHpBarValue(_hp, 0, _hp, 0f);
			RefreshSpBarValue(_sp);
			RefreshBuffIcon(new List<BuffIcon>());
			SetBarValueGrayscale(false);
			showWnd();
		}

		public void RefreshHpBarValue(float _hpRate, int _shield, float _totalRate, float _overflowRate)
		{
			wnd.sldHp.value = _hpRate;
			wnd.sldShield.value = _totalRate;
			wnd.sldOverflow.value = _overflowRate;
			ALUGUICommon.setGameObjEnable(wnd.sldShield, _shield > 0);
			ALUGUICommon.setGameObjEnable(wnd.sldOverflow, _overflowRate > 0f);
		}

		public void RefreshSpBarValue(float _sp)
		{
			wnd.sldSp.value = _sp;
		}

		/// <summary>
		/// One icon a slot in order; slots past the list are hidden, icons past the slots are not shown.
		/// </summary>
		public void RefreshBuffIcon(List<BuffIcon> _iconList)
		{
			for (int i = 0; i < _m_BuffIconList.Count; i++)
			{
				bool show = i < _iconList.Count;
				ALUGUICommon.setGameObjEnable(wnd.imgBuffIconList[i], show);
				if (show)
				{
					_m_BuffIconList[i].setTexture(_iconList[i].Icon.Value.MainId, _iconList[i].Icon.Value.SubId);
				}
			}
		}

		public void SetBarValueGrayscale(bool _isGray)
		{
			if (_isGray)
			{
				SLGGameCommonInfo.grayImage(wnd.imgHp);
			}
			else
			{
				SLGGameCommonInfo.disgrayImage(wnd.imgHp);
			}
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
			for (int i = 0; i < _m_BuffIconList.Count; i++)
			{
				_m_BuffIconList[i].discard();
			}
			_m_BuffIconList.Clear();
			if (null != wnd)
			{
				UnityEngine.Object.Destroy(wnd.gameObject);
			}
		}
	}
}
