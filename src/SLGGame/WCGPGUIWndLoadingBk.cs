using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The start's loading screen: a progress bar with its percentage, and a line saying what is loading.
    /// Values set before the window is loaded show once it is.
    /// </summary>
    public class WCGPGUIWndLoadingBk : SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>
    {
        private bool _m_bShowProgress = true;
        private float _m_fProcess;
        private string _m_sProcessTxt = string.Empty;
        private string _m_sLoadingTxt = string.Empty;

        public WCGPGUIWndLoadingBk()
            : base(EALUIWndLayer.TOP)
        {
        }

        protected override string _monoAssetPath { get { return WCGPGUIMonoLoadingBk.assetPath; } }
        protected override string _monoObjName { get { return WCGPGUIMonoLoadingBk.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }

        protected override void _onShowWnd()
        {
            _refresh();
        }

        /// <summary>
        /// Shows or hides the bar and its percentage (the line of text stays).
        /// </summary>
        public void ShowProgress(bool _show)
        {
            _m_bShowProgress = _show;
            _refresh();
        }

        /// <summary>
        /// _process is 0..1.
        /// </summary>
        public void setProcess(float _process, string _txt)
        {
            _m_fProcess = _process;
            _m_sProcessTxt = _txt ?? string.Empty;
            _refresh();
        }

        public void setLoadingTxt(string _txt)
        {
            _m_sLoadingTxt = _txt ?? string.Empty;
            _refresh();
        }

        private void _refresh()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.setGameObjEnable(wnd.goProgress, _m_bShowProgress);
            ALUGUICommon.setGameObjEnable(wnd.sldProgress, _m_bShowProgress);
            ALUGUICommon.setGameObjEnable(wnd.txtProgress, _m_bShowProgress);
            ALUGUICommon.setSliderScale(wnd.sldProgress, _m_fProcess);
            ALUGUICommon.setLabelTxt(wnd.txtProgress, _m_sProcessTxt);
            ALUGUICommon.setLabelTxt(wnd.txtLoadingTxt, _m_sLoadingTxt);
        }
    }
}
