using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// What a chest of the daily activity bar holds.
	/// </summary>
	public class GUIWndRewardBagInfo : SLGBasicUIWnd<GUIWndRewardBagInfo, GUIMonoRewardBagInfo>
	{
		private ActivityTaskBox _m_box;

		public GUIWndRewardBagInfo() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoRewardBagInfo.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoRewardBagInfo.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtBoxId, null == _m_box ? string.Empty : _m_box.boxId.ToString());
		}

		public void OpenWnd(GUIWndTaskBoxItem _item)
		{
			_m_box = _item.BoxInfo;
			showWnd(null);
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
