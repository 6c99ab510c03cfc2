/*
 * Holds the loading window's progress value and loading time.
 */
namespace SLGGame
{
    public partial class GUIWndLoading
    {
        private float _m_Progress;
        private float _m_LoadingTime;
    }
}
