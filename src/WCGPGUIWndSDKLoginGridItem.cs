/*
 * Represents one login platform entry in the SDK login grid. At init it wraps the prefab's icon
 * image in a sprite window and wires the login button. refreshItem writes the platform's icon and
 * name and stores its login type. A later button click sends that type to the login protocol
 * manager's reqLogin. Reset releases the icon texture, show re-shows the icon, and discard tears
 * the icon down.
 */
using UnityEngine;
using GarvaFen;

public partial class WCGPGUIWndSDKLoginGridItem : _ATALBasicUISubWnd<WCGPGUIMonoSDKLoginGridItem>
{
    /************************************************************************/
    /* CTOR                                                                 */
    /************************************************************************/
    public WCGPGUIWndSDKLoginGridItem (WCGPGUIMonoSDKLoginGridItem _wnd)
        : base(_wnd) {}
	
    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/

    protected override void _onDiscard()
    {
        if(null != _m_wLoginIcon)
        {
            _m_wLoginIcon.discard();
        }
        // Set to null so the reset and show hooks skip the icon after discard.
        _m_wLoginIcon = null;
    }
    
    
    // 覆盖此方法, 隐藏当前界面时的处理
    protected override void _onHideWnd()
    {
    
    }

    // 覆盖此方法, 重置当前界面时的处理
    protected override void _onReset()
    {
        if(null != _m_wLoginIcon)
        {
            // Drops only the texture and keeps the wrapper, so the next refreshItem can set a new
            // one.
            _m_wLoginIcon.discardTexture();
        }
    }

    // 覆盖此方法, 显示当前界面时的处理
    protected override void _onShowWnd()
    {
        if(null != _m_wLoginIcon)
        {
            _m_wLoginIcon.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }
        if(null != wnd.imgLoginIcon)
        {
            // The icon wrapper exists only when the prefab has an image. Without one, refreshItem
            // still sets the name and login type.
            _m_wLoginIcon = new WCGPGuiWndSprite(wnd.imgLoginIcon);
        }

        ALUGUICommon.combineBtnClick(wnd.btnLogin, _onClickLoginBtn);
    }

    private void _onClickLoginBtn(GameObject _go)
    {
        // Sends the login type from the most recent refreshItem call; the platform info itself is
        // not kept.
        LANRARIASingleton<WCGSDKMainId002ProtocolMgr>.instance.reqLogin(_m_eLoginType);
    }

    /************************************************************************/
    /* 以新的LoginPlatformInfo刷新界面, 界面显示时被调用                            */
    /************************************************************************/
	public void refreshItem(WCGSDKLoginPlatformInfo _loginInfo)
    {
        // A missing window or platform info leaves the item showing its previous name, icon and login type.
        if(null == wnd || null == _loginInfo)
        {
            return;
        }

        Debug.LogFormat("Rowan-----sdk-刷新SDK登录界面 登录平台信息：{0} Icon:{1}", _loginInfo.loginName, _loginInfo.loginIcon);

        if(_m_wLoginIcon != null)
        {
            _m_wLoginIcon.setTexture(_loginInfo.loginIcon);
        }

        ALUGUICommon.setLabelTxt(wnd.txtName,  _loginInfo.loginName);
        // Stored for the login button's click handler.
        _m_eLoginType = _loginInfo.loginType;
    }

}
