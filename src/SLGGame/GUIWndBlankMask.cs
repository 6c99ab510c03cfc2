using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// A blank screen over everything that takes every tap while something must not be interrupted. Each
	/// OpenWindow needs its CloseWindow; a forced call sets it open once or closes it at once.
	/// </summary>
	public class GUIWndBlankMask : SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>
	{
		private int _m_iOpenCount;

		public GUIWndBlankMask() : base(EALUIWndLayer.TOP)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBlankMask.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBlankMask.objName; }
		}

		public void OpenWindow(bool _force = false)
		{
			_m_iOpenCount = _force ? 1 : _m_iOpenCount + 1;
			if (!isShow)
			{
				showWnd();
			}
		}

		public void CloseWindow(bool _force = false)
		{
			_m_iOpenCount = _force ? 0 : System.Math.Max(0, _m_iOpenCount - 1);
			if (0 == _m_iOpenCount && isShow)
			{
				hideWnd();
			}
		}
	}
}
