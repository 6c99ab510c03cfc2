namespace SLGGame
{
	public partial class GUIWndLoading
	{
		private int _m_Progress;
	}
}
