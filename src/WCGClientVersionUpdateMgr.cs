using System;
using GarvaFen;
using SLGGame;

/// <summary>
/// Checks this client's version (major.minor.revision.build) against the oldest one the PHP login config
/// serves: an older client is told to update and the game ends; otherwise the start goes on.
/// </summary>
public class WCGClientVersionUpdateMgr : WCGSingleton<WCGClientVersionUpdateMgr>
{
    public WCGClientVersionUpdateMgr()
    {
    }

    public void checkClientVersion(Action _onCheckFinish)
    {
        WCGPHPLoginConfig config = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
        if (null != config && isOlder(ALSOGlobalSetting.Instance.ClientVersionInfo, config.minClientVersion))
        {
            WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#NeedUpdateClient"), SLGLanguageSqlite.instance.getLanguage("#Confirm"), () => { WCGGame.Quit(); });
            return;
        }
        if (null != _onCheckFinish)
        {
            _onCheckFinish();
        }
    }

    /// <summary>
    /// Is the client's version below _minVersion ("1.2.3" or "1.2.3.4"; missing parts count 0)? An empty
    /// or unreadable _minVersion asks for nothing.
    /// </summary>
    public static bool isOlder(WCGClientInfo _client, string _minVersion)
    {
        if (null == _client || string.IsNullOrEmpty(_minVersion))
        {
            return false;
        }
        string[] parts = _minVersion.Split('.');
        int[] client = { _client.majorVersion, _client.minorVersion, _client.revisionVersion, _client.buildVersion };
        for (int i = 0; i < client.Length; i++)
        {
            int min = 0;
            if (i < parts.Length && !int.TryParse(parts[i], out min))
            {
                return false;
            }
            if (client[i] != min)
            {
                return client[i] < min;
            }
        }
        return false;
    }
}
