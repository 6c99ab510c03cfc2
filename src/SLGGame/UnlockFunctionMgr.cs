using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Which game functions the player has opened. A function of the open table is locked until it
    /// joins unlockFunctionSet; a locked function asked for with _showTip says so in a tip.
    /// </summary>
    public class UnlockFunctionMgr : Singleton<UnlockFunctionMgr>
    {
        public HashSet<EnumFunctionType> unlockFunctionSet = new HashSet<EnumFunctionType>();

        public bool IsUnlock(EnumFunctionType _type, bool _showTip = false)
        {
            if (unlockFunctionSet.Contains(_type))
            {
                return true;
            }
            if (_showTip)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("FunctionLock_", _type)));
            }
            return false;
        }

        /// <summary>The player level the function needs; the open table sets none, so 0.</summary>
        public int GetLimitLevel(EnumFunctionType _type)
        {
            return 0;
        }
    }
}
