using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The player's settings: the game language (kept in PlayerPrefs under LanguageKey) and the platform
    /// accounts bound to the guest account.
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

        public EWCGLanguage language
        {
            get { return _m_eLanguage; }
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
