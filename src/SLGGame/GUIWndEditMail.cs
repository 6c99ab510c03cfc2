/*
 * A window for writing and sending mail. Recipients are either preset through OpenWindow, which
 * locks the name field, or typed as comma-separated names. When Send is pressed with recipient ids
 * already known, the mail goes out at once. Otherwise CheckName sends one name lookup per name and
 * sets a step counter to that count. GetPlayerInfo, registered only while the window is shown,
 * collects the reply ids and error flags, and it advances the counter. When every reply is in, the
 * registered delegate either sends the mail or drops the partial id list. Content edits are
 * checked against the character and row limits, and text over a limit is reverted to the last
 * accepted text.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 发送条件：
	///  接收人存在
	///  收件人不能为空
	/// </summary>
	public partial class GUIWndEditMail : SLGBasicUIWnd<GUIWndEditMail,GUIMonoEditMail>
	{
		public GUIWndEditMail():base(GarvaFen.EALUIWndLayer.ADDITION) 
		{
			// An empty target makes _onShowWnd leave the name field editable for typed names.
			target = string.Empty;
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoEditMail.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoEditMail.objName; }
		}

		protected override GarvaFen.ALResourceCore _resourceCore
		{
			get { return SLGGameResModule.instance; }
		}

		#region phase function

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}

			if (null != wnd.inputContent)
			{
				wnd.inputContent.onValueChanged.AddListener(OnChangeContentEvent);
			}

			// Height of one text line, used later as the divisor that turns the field's height
			// into a row count.
			_m_vSingleHeight = wnd.inputContent.preferredHeight;
			_m_vLastContent = string.Empty;
			_m_vRidList = new List<long>();
			_m_vStep = new GarvaFen.ALStepCounter();
			_m_vShowError = false;
            _m_vShowIncludeSelf = false;
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSend, OnClickSend);

		}

		protected override void _onShowWnd()
		{
			// Cleared on every show so that ids from an earlier opening are not carried into this
			// one.
			_m_vRidList.Clear();
			if (string.IsNullOrEmpty(target))
			{
				wnd.inputFriend.enabled = true;
			}
			else
			{
				// Preset recipients lock the name field; Single adds the one rid, and Multi copies
				// the caller's list at this point.
				switch (enterType)
				{
					case EnterType.Single:
						{
							wnd.inputFriend.enabled = false;
							GarvaFen.ALUGUICommon.setLabelTxt(wnd.inputFriend, target);

							_m_vRidList.Add(inputRid);
						}
						break;
					case EnterType.Multi:
						{
							wnd.inputFriend.enabled = false;
							GarvaFen.ALUGUICommon.setLabelTxt(wnd.inputFriend, target);
							_m_vRidList.AddRange(inputRidList);
						}
						break;
				}
			}

            // Lookup replies are handled only while the window is shown, since _onHideWnd
            // unregisters this handler.
            SlgMsgSend.RegisterMsg(SlgMsgType.GET_NAMEPLAYER_INFO, GetPlayerInfo);
		}

		protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_NAMEPLAYER_INFO, GetPlayerInfo);
			ClearContent(); //隐藏时，防止只隐藏窗口而不清除内容的情况
			// The mail type falls back to 0 after hiding; each OpenWindow sets it again.
			_m_vType = 0;
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{

		}
        #endregion

        #region private function

        /// <summary>
        /// A null reply means the name was not found, and its tip shows once per round because of
        /// _m_vShowError.
        /// </summary>
        private void GetPlayerInfo(object _obj)
        {
            if (_obj != null)
            {
                var vBaseInfo = (PlayerBaseInfo)_obj;
                // A mail addressed to oneself shows its tip once per lookup, and the flag then
                // blocks the automatic send in CheckName.
                if (vBaseInfo.uid == Singleton<CharacterMgr>.instance.PlayerId && _m_vShowIncludeSelf == false)
                {
                    _m_vShowIncludeSelf = true;
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("MailError_ToSelf"));
                }
                _m_vRidList.Add(vBaseInfo.uid);
            }
            else
            {
                if (_m_vShowError == false)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("SendObjectNull"));
                    _m_vShowError = true;
                }
            }

            // Every reply, found or not, advances the counter, so the delegate registered in
            // CheckName fires after the last reply.
            _m_vStep.addDoneStepCount();
        }
		
		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		/// <summary>
		/// Rids already known (preset targets) send at once. Otherwise the typed names are
		/// resolved first.
		/// </summary>
		private void OnClickSend(GameObject _go)
		{
			// A non-empty list means preset ids, or ids kept from a round that completed without
			// errors.
			if (_m_vRidList.Count > 0)
			{
				GCWriter_011_002_SendMail vMail = GCWriter_011_002_SendMail.make_011_002_SendMail(_m_vRidList, wnd.txtTitle.text, MailInfo.GetBytes(wnd.inputContent.text), _m_vType);
				WCGGSClientListener.instance.sendMesByLog(vMail);

				ClearContent();

				hideWnd();
			}
			else
			{
				CheckName();
			}
		}

		private void CheckName()
		{
            if (string.IsNullOrEmpty(wnd.inputFriend.text))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("MailError_ToEmpty"));
                return;
            }
            // Spaces are removed and the text is split on commas, e.g. "Ann, Bob" gives "Ann" and
            // "Bob". A trailing comma adds an empty name, which is still looked up and counted.
            string vString = wnd.inputFriend.text.Replace(" ", string.Empty);
            string[] vNameSplit = vString.Split(',');
            // Reset and resized before the lookups go out, so with two names the delegate runs on
            // the second reply.
            _m_vStep.resetAll();
            _m_vStep.chgTotalStepCount(vNameSplit.Length);
            _m_vStep.regAllDoneDelegate(() =>
            {
                if (_m_vShowError == false && _m_vShowIncludeSelf == false)
                {
                    GCWriter_011_002_SendMail vMail = GCWriter_011_002_SendMail.make_011_002_SendMail(_m_vRidList, wnd.txtTitle.text, MailInfo.GetBytes(wnd.inputContent.text), _m_vType);
                    WCGGSClientListener.instance.sendMesByLog(vMail);

                    ClearContent();

                    hideWnd();
                }
                else
                {
                    // On any error the gathered ids are dropped, so the next Send repeats the
                    // lookup instead of mailing a partial list.
                    _m_vRidList.Clear();
                }
            });
            // Cleared before querying so this round's failures start fresh.
            _m_vShowError = false;
            _m_vShowIncludeSelf = false;
            for (int i = 0; i < vNameSplit.Length; i++)
            {
                WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_008_GetOtherBaseByName(vNameSplit[i]));
            }
		}

		/// <summary>
		/// Clears only the body, the name field and the ids; the title is kept.
		/// </summary>
		private void ClearContent()
		{
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.inputContent, string.Empty);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.inputFriend, string.Empty);
			_m_vRidList.Clear();
		}

		private void OnChangeContentEvent(string _str)
		{
			if (string.IsNullOrEmpty(_str))
			{
				return;
			}

			// The row count is the field's height over one line's height, e.g. 90 / 30 gives 3
			// rows.
			float vRowCount = wnd.inputContent.preferredHeight / _m_vSingleHeight ;
			// Text over either limit is replaced by the last accepted text, so the field never
			// keeps text beyond the limits.
			if (_str.Length > RefData.GeneralTable.Instance.MailCharacterLimit)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("SendCharacterExceed"));
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.inputContent, _m_vLastContent);
			}
			else if (vRowCount > RefData.GeneralTable.Instance.MailRowLimit)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("SendRowExceed"));
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.inputContent, _m_vLastContent);
			}
			else
			{
				// Only text within both limits is remembered. Empty input returns early and leaves
				// the remembered text unchanged.
				_m_vLastContent = _str;
			}
		}
		#endregion

		#region public function

		/// <summary>
		/// 设置窗口的打开方式，该参数必须设置，因为打开后系统发送目标无法修改
		/// </summary>
		/// <param name="_target">目标玩家的名称</param>
		/// <param name="_rid">目标玩家的Rid</param>
		/// <param name="_type">邮件类型</param>
		public void OpenWindow(string _target = "", long _rid = 0, int _type = 0)
		{
			// Mode, target, rid and type are set before showWnd because _onShowWnd reads them.
			enterType = EnterType.Single;
			target = _target;
			inputRid = _rid;
			_m_vType = _type;
			showWnd();
		}

		/// <summary>
		/// 设置窗口的打开方式，该参数必须设置，因为打开后系统发送目标无法修改
		/// </summary>
		/// <param name="_target">目标玩家的名称列表</param>
		/// <param name="_ridList">目标玩家的Rid列表</param>
		/// <param name="_type">邮件类型</param>
		public void OpenWindow(string _target, List<long> _ridList, int _type = 0)
		{
			// The list is read when the window shows, via AddRange in _onShowWnd.
			enterType = EnterType.Multi;
			target = _target;
			inputRidList = _ridList;
			_m_vType = _type;
			showWnd();
		}
		#endregion
	}
}
