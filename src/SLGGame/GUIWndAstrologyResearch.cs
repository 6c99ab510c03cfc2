using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The research window of one astrology passive.
	/// </summary>
	public class GUIWndAstrologyResearch : SLGBasicUIWnd<GUIWndAstrologyResearch, GUIMonoAstrologyResearch>
	{
		public GUIWndAstrologyResearch() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoAstrologyResearch.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoAstrologyResearch.objName; }
		}

		private int _m_iPassiveType;

		/// <summary>The passive type the window researches.</summary>
		public int PassiveType { get { return _m_iPassiveType; } }

		public void OpenWnd(int _passiveType)
		{
			_m_iPassiveType = _passiveType;
			OpenWnd();
		}
	}
}
