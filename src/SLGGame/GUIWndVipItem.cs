/*
 * Wraps one privilege row of the VIP window. InitializeInfo sets its text and grays both the text
 * and the sign icon when the row's level has not been reached, and shows them in white otherwise.
 */
using GarvaFen;
namespace SLGGame
{
    public class GUIWndVipItem : GarvaFen._ATALBasicUISubWnd<GUIMonoVipItem>
    {
        public GUIWndVipItem(GUIMonoVipItem _wnd) : base(_wnd) { }
        protected override void _onWndInitDone()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onDiscard()
        {

        }
        protected override void _onReset()
        {

        }

        public void InitializeInfo(string _context,bool _active)
        {
            ALUGUICommon.setLabelTxt(wnd.txtContent,_context);
            wnd.txtContent.color = !_active ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
            wnd.imgSign.color = !_active ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
        }
    }
}
