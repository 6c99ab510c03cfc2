using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The research window of one science.
	/// </summary>
	public class GUIWndScienceResearch : SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>
	{
		public GUIWndScienceResearch() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoScienceResearch.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoScienceResearch.objName; }
		}

		private int _m_iScienceId;

		/// <summary>The science the window researches.</summary>
		public int ScienceId { get { return _m_iScienceId; } }

		public void OpenWnd(int _scienceId)
		{
			_m_iScienceId = _scienceId;
			OpenWnd();
		}
	}
}
