using System.Collections.Generic;
using AppsFlyerSDK;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Sends the game's attribution events to AppsFlyer: start-up steps, purchases and tutorials.
    /// </summary>
    public class AppsFlyerMgr
    {
        private const string FIRST_TUTORIAL_KEY = "AppsFlyerFirstTutorial";

        // Set by the pay request, read by CheckPurchase when the payment succeeds.
        public string Money { get; set; }
        public string Currency { get; set; }

        public void StepAnalysisSyncPHP(EWCGMechanistPHPEventIndex _eventIndex, string _extraInfo)
        {
            Dictionary<string, string> _values = new Dictionary<string, string>();
            _values.Add("af_content", _extraInfo ?? string.Empty);
            AppsFlyer.sendEvent(_eventIndex.ToString(), _values);
        }

        public void CheckPurchase()
        {
            Dictionary<string, string> _values = new Dictionary<string, string>();
            _values.Add("af_revenue", Money ?? string.Empty);
            _values.Add("af_currency", Currency ?? string.Empty);
            AppsFlyer.sendEvent("af_purchase", _values);
        }

        /// <summary>
        /// Only the first tutorial ever shown on this device is reported.
        /// </summary>
        public void CheckFirstTutorial(long _tutorialIndex)
        {
            if (PlayerPrefs.HasKey(FIRST_TUTORIAL_KEY))
            {
                return;
            }
            PlayerPrefs.SetInt(FIRST_TUTORIAL_KEY, 1);
            Dictionary<string, string> _values = new Dictionary<string, string>();
            _values.Add("af_content_id", _tutorialIndex.ToString());
            AppsFlyer.sendEvent("af_tutorial_begin", _values);
        }

        public void CheckMandatoryTutorial(long _tutorialID)
        {
            Dictionary<string, string> _values = new Dictionary<string, string>();
            _values.Add("af_content_id", _tutorialID.ToString());
            _values.Add("af_success", "true");
            AppsFlyer.sendEvent("af_tutorial_completion", _values);
        }
    }
}
