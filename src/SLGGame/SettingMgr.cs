using System.Collections.Generic;
using GC2GS.p100_NoticeOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The player's settings: the game language (kept in PlayerPrefs under LanguageKey), the platform
    /// accounts bound to the guest account, and the settings the game server keeps (push switches by type).
    /// </summary>
    public class SettingMgr : Singleton<SettingMgr>
    {
        public const string LanguageKey = "WCGLanguage";

        private EWCGLanguage _m_eLanguage = EWCGLanguage.NONE;

        public string googleAccount = string.Empty;
        public string fbAccount = string.Empty;
        /// <summary>What a tap on the world map picks first where a city and a tile overlap.</summary>
        public AdvanceSelect advanceSelect = AdvanceSelect.March;

        /// <summary>
        /// Whether a Google or Facebook account is bound to this account.
        /// </summary>
        public bool GetIsBind()
        {
            return !string.IsNullOrEmpty(googleAccount) || !string.IsNullOrEmpty(fbAccount);
        }

        /// <summary>
        /// The battle speed (1 or 2) and auto fight the player last chose in a battle, for the next ones.
        /// </summary>
        public float battleSpeed = 1f;
        public bool isAutoFight;

        /// <summary>
        /// Names of other players show their server ("k:1,").
        /// </summary>
        public bool showServer;

        private Dictionary<int, int> _m_dServerSettingDic = new Dictionary<int, int>();

        /// <summary>
        /// The game server tells a setting's value (a push switch: 0 off).
        /// </summary>
        public void Recv_100_048_PlayerSettingsNoticeRes(GC2GS_100_048_PlayerSettingsNoticeRes _msg)
        {
            _m_dServerSettingDic[_msg.getSettingType()] = _msg.getValue();
        }

        /// <summary>
        /// A push type is on until the server says it is off.
        /// </summary>
        public bool GetPushToggle(int _type)
        {
            int value;
            return !_m_dServerSettingDic.TryGetValue(_type, out value) || value != 0;
        }

        public void ReqSetPush(int _type, bool _isOn)
        {
            // The protocol has no settings request (only the server's 100_048 notice), so the switch is kept here.
            _m_dServerSettingDic[_type] = _isOn ? 1 : 0;
        }

        /// <summary>
        /// The language chat messages are translated into (a Google Translate code).
        /// </summary>
        public string GetTranslateTarget()
        {
            switch (_m_eLanguage)
            {
                case EWCGLanguage.CN: return "zh-CN";
                case EWCGLanguage.TW: return "zh-TW";
                case EWCGLanguage.JP: return "ja";
                case EWCGLanguage.KR: return "ko";
                case EWCGLanguage.RU: return "ru";
                case EWCGLanguage.DE: return "de";
                case EWCGLanguage.FR: return "fr";
                case EWCGLanguage.ES: return "es";
                case EWCGLanguage.PT: return "pt";
                case EWCGLanguage.TR: return "tr";
                default: return "en";
            }
        }

        /// <summary>
        /// The device's language, used until the player chooses one (it is not saved).
        /// </summary>
        public void setDeviceLanguage(EWCGLanguage _language)
        {
            _m_eLanguage = _language == EWCGLanguage.NONE ? EWCGLanguage.EN : _language;
        }

        /// <summary>
        /// The player's language, saved; NONE keeps English.
        /// </summary>
        public void SetLanguage(EWCGLanguage _language)
        {
            _m_eLanguage = _language == EWCGLanguage.NONE ? EWCGLanguage.EN : _language;
            PlayerPrefs.SetInt(LanguageKey, (int)_m_eLanguage);
            PlayerPrefs.Save();
        }
    }
}
