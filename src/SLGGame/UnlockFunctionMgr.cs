using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Which game functions the player has opened. A function of the open table (its row's id is the
    /// function's value) joins unlockFunctionSet once the player's level and the castle's level reach
    /// the row's; a locked function asked for with _showTip says so in a tip.
    /// </summary>
    public class UnlockFunctionMgr : Singleton<UnlockFunctionMgr>
    {
        public HashSet<EnumFunctionType> unlockFunctionSet = new HashSet<EnumFunctionType>();

        public bool IsUnlock(EnumFunctionType _type, bool _showTip = false)
        {
            FunctionOpenDoc doc = FunctionOpenDocTable.FunctionOpenDocsByKey((int)_type);
            if (null != doc.ByteBuffer && Singleton<CharacterMgr>.instance.PlayerLevel >= doc.PlayerLevel
                && Singleton<CityBuildModel>.instance.GetBuildingLevel(EnumBuildingType.Castle) >= doc.CastleLevel)
            {
                unlockFunctionSet.Add(_type);
            }
            if (unlockFunctionSet.Contains(_type))
            {
                return true;
            }
            if (_showTip)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("FunctionLock_", _type), GetLimitLevel(_type)));
            }
            return false;
        }

        /// <summary>The level the function needs: the player's, or the castle's where the row asks that.</summary>
        public int GetLimitLevel(EnumFunctionType _type)
        {
            FunctionOpenDoc doc = FunctionOpenDocTable.FunctionOpenDocsByKey((int)_type);
            return null == doc.ByteBuffer ? 0 : doc.PlayerLevel > 0 ? doc.PlayerLevel : doc.CastleLevel;
        }
    }
}
