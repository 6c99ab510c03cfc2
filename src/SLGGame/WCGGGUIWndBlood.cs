using System.Collections.Generic;
using GarvaFen;
using SLGBattle;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// The battle's world-space layer: the units' life bars (a pool of bars) and the floating hurt tips;
	/// a tip stays C_TIP_TIME seconds of real time.
	/// </summary>
	public class WCGGGUIWndBlood : SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>
	{
		private const float C_TIP_TIME = 1f;

		private WCGBloodUICache _m_BarCache;
		private Stack<Text> _m_FreeTips = new Stack<Text>();
		private List<Text> _m_LiveTips = new List<Text>();
		private List<float> _m_LiveTipTimes = new List<float>();

		public WCGGGUIWndBlood() : base(EALUIWndLayer.GAME_WORLD_UI_NOOP)
		{
		}

		protected override string _monoAssetPath
		{
			get { return WCGGGUIMonoBlood.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return WCGGGUIMonoBlood.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.setGameObjEnable(wnd.bloodBar, false);
			ALUGUICommon.setGameObjEnable(wnd.txtHurtTip, false);
			_m_BarCache = new WCGBloodUICache(wnd, 0, 30);
			_m_BarCache.init(wnd.bloodBar);
		}

		public WCGGGUIWndBloodBar popBloodBar()
		{
			return _m_BarCache.popItem();
		}

		/// <summary>A bar of a discarded window went with it: nothing to take back.</summary>
		public void pushBackBloodBar(WCGGGUIWndBloodBar _bar)
		{
			if (null != _m_BarCache) _m_BarCache.pushBackCacheItem(_bar);
		}

		/// <summary>
		/// Shows a tip (art-font glyphs) over the world point; the type names the tip's style object.
		/// </summary>
		public void showSpecialHurtInfo(EWCGSpecialHurtTipType _type, Vector3 _worldPos, string _details)
		{
			if (null == wnd)
			{
				return;
			}
			Text tip = _m_FreeTips.Count > 0 ? _m_FreeTips.Pop() : Object.Instantiate(wnd.txtHurtTip, wnd.transform);
			tip.name = "hurtTip_" + _type;
			tip.text = _details;
			Vector3 screenPos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_worldPos);
			tip.rectTransform.anchoredPosition = _AALMonoMain.instance.swapUIVector(screenPos);
			tip.gameObject.SetActive(true);
			_m_LiveTips.Add(tip);
			_m_LiveTipTimes.Add(Time.realtimeSinceStartup);
		}

		/// <summary>
		/// Takes away the tips shown longer than C_TIP_TIME.
		/// </summary>
		public void refreshWnd()
		{
			for (int i = _m_LiveTips.Count - 1; i >= 0; i--)
			{
				if (Time.realtimeSinceStartup - _m_LiveTipTimes[i] >= C_TIP_TIME)
				{
					_m_LiveTips[i].gameObject.SetActive(false);
					_m_FreeTips.Push(_m_LiveTips[i]);
					_m_LiveTips.RemoveAt(i);
					_m_LiveTipTimes.RemoveAt(i);
				}
			}
		}

		protected override void _onHideWnd()
		{
			for (int i = 0; i < _m_LiveTips.Count; i++)
			{
				_m_LiveTips[i].gameObject.SetActive(false);
				_m_FreeTips.Push(_m_LiveTips[i]);
			}
			_m_LiveTips.Clear();
			_m_LiveTipTimes.Clear();
		}

		protected override void _onDiscard()
		{
			if (null != _m_BarCache)
			{
				_m_BarCache.discard();
				_m_BarCache = null;
			}
			_m_FreeTips.Clear();
			_m_LiveTips.Clear();
			_m_LiveTipTimes.Clear();
		}
	}
}
