/*
 * Keeps the list of remembered logins and stores it in Unity PlayerPrefs as two newline-separated
 * strings, one of user names and one of passwords, where line i of each belongs to the same
 * account. LoadUsers reads both strings once and pairs them by position. RecordUser and DeleteUser
 * change the in-memory list and then rewrite both strings from it through _saveData, while
 * ClearRecord empties the list and both strings. The current user name is stored under its own key
 * by setCurUseUser and read back into User by LoadUsers; UID is only held in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Text;
using System.Net.Sockets;
using UnityEngine;
using System.Security.Cryptography;
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGAccountMgr : Singleton<WCGAccountMgr>
    {
        public string User { get; set; }
        public long UID { get; set; }

        /// <summary>
        /// Kept in the same order as the lines of both stored strings, which _saveData depends on
        /// to keep names and passwords paired.
        /// </summary>
        private List<WCGAccountInfo> _m_lAccountList = new List<WCGAccountInfo>();

        #region 本地账号记录

        /// <summary>
        /// Holds only the current user name and is separate from the two account strings, so
        /// clearing or deleting accounts leaves it as it was.
        /// </summary>
        private const string LocalKey_MJUser = "MJUser";

        /// <summary>
        /// One user name per line, in list order; returns an empty string when the key has never
        /// been set, which LoadUsers then reads as no accounts.
        /// </summary>
        private string RecordAccount {

            get {
                if (PlayerPrefs.HasKey("RecordAccount"))
                {
                    return PlayerPrefs.GetString("RecordAccount");
                }
                return String.Empty;
            }

            set { PlayerPrefs.SetString("RecordAccount", value); }
        }

        /// <summary>
        /// Passwords in the same line order as RecordAccount, so line i here is the password of the
        /// name on line i there.
        /// </summary>
        private string RecordPsw
        {
            get {
                if (PlayerPrefs.HasKey("RecordPsw"))
                {
                    return PlayerPrefs.GetString("RecordPsw");
                }
                return String.Empty;
            }

            set { PlayerPrefs.SetString("RecordPsw", value); }
        }
        #endregion

        /// <summary>
        /// Set on the first LoadUsers call and never cleared, so every later LoadUsers returns at
        /// once, even after ClearRecord.
        /// </summary>
        private bool _m_bIsInited = false;

        /// <summary>
        /// Shallow copy: the caller gets a new list, so adding or removing entries leaves the
        /// manager's list unchanged, but it holds the same WCGAccountInfo objects, so changing an
        /// entry's fields changes the stored entry too.
        /// </summary>
        public List<WCGAccountInfo> cloneList()
        {
            List<WCGAccountInfo> cloned_list = new List<WCGAccountInfo>();
            cloned_list.AddRange(_m_lAccountList);
            return cloned_list;
        }
        
        public void LoadUsers()
        {
            if (_m_bIsInited)
            {
                return;
            }

            _m_bIsInited = true;
            
            _m_lAccountList.Clear();
            StringReader UericordReader = new StringReader(RecordAccount);
            StringReader PscordReader = new StringReader(RecordPsw);
            // Stops as soon as either string runs out, so surplus lines in the longer string are
            // dropped; for example, three names with two passwords give at most two accounts.
            // _addUser also drops any pair whose name or password line is empty.
            while (UericordReader.Peek() > 0 && PscordReader.Peek() > 0)
            {
                this._addUser(UericordReader.ReadLine(), PscordReader.ReadLine());
            }
            
            if (PlayerPrefs.HasKey(LocalKey_MJUser))
            {
                User = PlayerPrefs.GetString(LocalKey_MJUser);
            }
            
        }

        /// <summary>
        /// Matches an existing account by exact user name and replaces only its password; an
        /// unknown name is added at the end. Both stored strings are then rewritten from the
        /// current list.
        /// </summary>
        public void RecordUser(string _user, string _psw)
        {
            Debug.Log("RecordUser......user: "+User);

            WCGAccountInfo old_info = getAccountInfo(_user);
            if (old_info == null)
            {
                this._addUser(_user, _psw);
            }
            else
            {
                old_info.password = _psw;
            }

            _saveData();
        }

        public void setCurUseUser(string _user)
        {
            this.User = _user;
            PlayerPrefs.SetString(LocalKey_MJUser, _user);
        }

        /// <summary>
        /// Loads first so the removal works on the stored accounts, and rewrites storage only when
        /// a matching entry was actually removed.
        /// </summary>
        public void DeleteUser(string _user)
        {
            this.LoadUsers();
            if (!this._removeUser(_user))
            {
                return;
            }

            _saveData();
        }
        #region 删除 一组账号密码

        /// <summary>
        /// Leaves the current-user key and the loaded flag as they are, so a later LoadUsers does
        /// not reread and User keeps its value.
        /// </summary>
        public void ClearRecord()
        {
            this._m_lAccountList.Clear();

            RecordAccount = string.Empty;
            RecordPsw = string.Empty;
        }

        /// <summary>
        /// Linear search with a case-sensitive ordinal comparison that returns the first match; a
        /// null name returns null at once. userName is never null on stored entries, because
        /// _addUser rejects null or empty names.
        /// </summary>
        public WCGAccountInfo getAccountInfo(string _userName)
        {
            if (_userName == null)
            {
                return null;
            }

            WCGAccountInfo account_info = null;

            for (int i = 0; i < _m_lAccountList.Count; ++i)
            {
                account_info = _m_lAccountList[i];
                if (account_info == null)
                {
                    continue;
                }

                if (account_info.userName.Equals(_userName))
                {
                    return account_info;
                }
            }

            return null;
        }

        #endregion

        #region internal


        /// <summary>
        /// Pairs with a null or empty name or password are ignored without notice; player info
        /// defaults to an empty string. Duplicate names are not checked here, so stored strings
        /// that repeat a name give two entries.
        /// </summary>
        protected void _addUser(string _username, string _password)
        {
            WCGAccountInfo _account = new WCGAccountInfo(_username, _password);
            if (string.IsNullOrEmpty(_account.userName) || string.IsNullOrEmpty(_account.password))
            {
                return;
            }

            this._m_lAccountList.Add(_account);
        }


        /// <summary>
        /// Removes only the first entry whose name matches and reports whether one was found; later
        /// duplicates stay.
        /// </summary>
        protected bool _removeUser(string _username)
        {
            WCGAccountInfo account_info = null;
            for (int i = 0; i < _m_lAccountList.Count; ++i)
            {
                account_info = _m_lAccountList[i];
                if (account_info == null)
                {
                    continue;
                }

                if (account_info.userName.Equals(_username))
                {
                    this._m_lAccountList.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds both strings in list order, so the pairing by line stays in step; for example,
        /// entries a/x and b/y give the names a and b and the passwords x and y, each ending with a
        /// newline, which ReadLine in LoadUsers splits back into the same two pairs.
        /// </summary>
        protected void _saveData()
        {
            StringBuilder UserInfoSB = new StringBuilder();
            StringBuilder PswInfoSB = new StringBuilder();

            WCGAccountInfo account_info = null;
            for (int i = 0; i < _m_lAccountList.Count; ++i)
            {
                account_info = _m_lAccountList[i];
                if (account_info == null)
                {
                    continue;
                }

                UserInfoSB.AppendLine(account_info.userName);
                PswInfoSB.AppendLine(account_info.password);
            }

            RecordAccount = UserInfoSB.ToString();
            RecordPsw = PswInfoSB.ToString();
        }
        #endregion
    }


}
