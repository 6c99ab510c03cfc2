/*
 * Fills one row of the view it wraps: the row shows either a heading or a name with a numeric
 * value, and the lifecycle overrides are empty.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIWndPlayerStrengthPointItem : GarvaFen._ATALBasicUISubWnd<GUIMonoPlayerStrengthPointItem>
    {

        public GUIWndPlayerStrengthPointItem(GUIMonoPlayerStrengthPointItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        public void RefrshItem(bool _isTitle, string _name, long _value)
        {
            // The two toggles are always opposite, so exactly one group is visible: the title
            // group for a heading, the bonus group otherwise.
            ALUGUICommon.setGameObjEnable(wnd.goBonus,!_isTitle);
            ALUGUICommon.setGameObjEnable(wnd.goTitle,_isTitle);

            // For a heading, _value is ignored and txtName and txtValue keep their previous text,
            // hidden under the disabled group.
            if (_isTitle)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTitle, _name);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtName, _name);
                ALUGUICommon.setLabelTxt(wnd.txtValue, _value);
            }
        }
    }
}
