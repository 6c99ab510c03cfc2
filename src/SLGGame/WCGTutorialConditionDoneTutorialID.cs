/*
 * Parses and holds a condition on whether a tutorial is done. The evaluator compares Done with
 * that tutorial's recorded state.
 */
using System;

namespace SLGGame
{
    /// <summary>Holds when a tutorial is done ("id") or not done ("id:0").</summary>
    public class WCGTutorialConditionDoneTutorialID : _AWCGBasicTutorialCondition
    {
        private long _m_lTutorialId;
        private bool _m_bDone;

        public long TutorialId
        {
            get { return _m_lTutorialId; }
        }

        public bool Done
        {
            get { return _m_bDone; }
        }

        public override SLGTutorialConditionType conditionType
        {
            get { return SLGTutorialConditionType.DONE_TUTORIAL_ID; }
        }

        public static WCGTutorialConditionDoneTutorialID readCond(string _str)
        {
            // A null string is read as empty, which makes long.Parse fail and lands in the catch
            // block.
            string[] parts = (_str ?? string.Empty).Split(':');
            try
            {
                WCGTutorialConditionDoneTutorialID condition = new WCGTutorialConditionDoneTutorialID();
                condition._m_lTutorialId = long.Parse(parts[0].Trim());
                // "12" and "12:1" both give Done as true. Only a second part of exactly "0", such
                // as "12:0" or "12: 0 ", gives false.
                condition._m_bDone = parts.Length < 2 || !parts[1].Trim().Equals("0");
                return condition;
            }
            catch (Exception)
            {
                UnityEngine.Debug.LogError("条件配置错误 - DONE_TUTORIAL_ID example: id:1 Error Str: " + _str);
                // Any parse failure is logged with the raw text and returns null.
                return null;
            }
        }
    }
}
