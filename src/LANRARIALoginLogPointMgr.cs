/*
 * Gates login log points behind two flags and forwards each point, with the current account's UID,
 * to WCGSDKMainId004ProtocolMgr.processAD; one shared instance serves the whole process.
 */
using UnityEngine;

public class LANRARIALoginLogPointMgr 
{
    /// <summary>
    /// After construction main logging is on and detail logging is off; both flags can be changed
    /// later through the setters.
    /// </summary>
    bool _m_bNeedMainLog = false;
    bool _m_bNeedDetailLog = false;

    protected LANRARIALoginLogPointMgr()
    {
        this._m_bNeedMainLog    = true;
        this._m_bNeedDetailLog  = false;
    }

    static LANRARIALoginLogPointMgr _g_instance = new LANRARIALoginLogPointMgr();

    public static LANRARIALoginLogPointMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new LANRARIALoginLogPointMgr();
            }
            return _g_instance;
        }
    }

    public void setNeedMainLog(bool _needMainLog)
    {
        this._m_bNeedMainLog = _needMainLog;
    }

    public void setNeedDetailLog(bool _needDetailLog)
    {
        this._m_bNeedDetailLog = _needDetailLog;
    }

    public void addMainLog(EWCGMechanistPHPEventIndex _logPoint)
    {
        // Main points pass when either flag is set, so turning detail logging on also lets main
        // points through.
        if (!this._m_bNeedMainLog && !this._m_bNeedDetailLog) return;

        LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(SLGGame.Singleton<SLGGame.LANRARIAAccountMgr>.instance.UID.ToString(), _logPoint, string.Empty, true, false);

    }

    public void addDetailLog(EWCGMechanistPHPEventIndex _logPoint)
    {
        if (!this._m_bNeedDetailLog) return;

        LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(SLGGame.Singleton<SLGGame.LANRARIAAccountMgr>.instance.UID.ToString(), _logPoint, string.Empty, true, false);

    }

}
