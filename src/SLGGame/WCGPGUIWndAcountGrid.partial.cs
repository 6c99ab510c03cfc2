/*
 * State of the account list window: its shared instance, the select and account-operation
 * callbacks, and the accounts it shows.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public partial class WCGPGUIWndAcountGrid
    {
        private static WCGPGUIWndAcountGrid _g_instance;

        private Action<string> _m_dOnSelectAccount;
        private Action _m_dOnAccountOp;
        private List<LANRARIAAccountInfo> _m_lAcountList;
    }
}
