/*
 * Holds one remembered login as a user name, a password and optional player info, all public
 * fields that callers may change directly. ToString builds a one-line description and leaves out
 * each part whose checked value is null or empty.
 */
using System;
using System.Text;

namespace SLGGame
{
    public class WCGAccountInfo
    {
        public string userName;
        public string password;
        public string playerInfo;

        public WCGAccountInfo()
        {
            this.userName = null;
            this.password = null;
            this.playerInfo = null;
        }

        public WCGAccountInfo(string _userName, string _password, string _playerInfo = "")
        {
            this.userName = _userName;
            this.password = _password;
            this.playerInfo = _playerInfo;
        }

        /// <summary>
        /// Reused by every ToString call on this instance and cleared to length zero at the start
        /// of each call, so no new builder is made per call.
        /// </summary>
        private StringBuilder sb = new StringBuilder();
        public override string ToString()
        {
            sb.Length = 0;

            if (!String.IsNullOrEmpty(userName))
            {
                sb.Append("userName: "+ userName);
            }

            if (!String.IsNullOrEmpty(userName))
            {
                sb.Append("  password: " + password);
            }

            if (!String.IsNullOrEmpty(playerInfo))
            {
                sb.Append("  playerInfo: "+ playerInfo );
            }

            return sb.ToString();
        }
    }
}
