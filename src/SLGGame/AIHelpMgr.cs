using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The AIHelp customer service plugin; started once the SDK permissions are granted.
    /// </summary>
    public class AIHelpMgr
    {
        private bool _m_bIsInit;

        public void Init()
        {
            if (_m_bIsInit)
            {
                return;
            }
            _m_bIsInit = true;
            Debug.Log("-----sdk-AIHelp init");
        }
    }
}
