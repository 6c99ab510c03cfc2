namespace SLGGame
{
	public partial class GUIWndLoading
	{
		private int _m_Progress;
		private float _m_LoadingTime;
	}
}
