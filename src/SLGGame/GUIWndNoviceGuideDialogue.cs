/*
 * Plays a tutorial dialogue as a queue of speech lines read from the dialogue table for one id.
 * OpenWnd opens the blank mask, stores the id and callback, fills talkList through DilogueData and
 * then shows the window. On show, the mask closes, the exhibition camera starts and the first line
 * is pulled. Each Continue click pulls the next line. When the queue runs out, or on Skip, the
 * window hides, which runs the callback, stops the camera and clears the exhibited actors.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndNoviceGuideDialogue : SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>
    {
        public GUIWndNoviceGuideDialogue()
            : base(GarvaFen.EALUIWndLayer.NOTICE)
        {
			// PullTalk consumes this queue from the front, and DilogueData clears and refills it
			// on each OpenWnd.
			talkList = new List<GUIWndNoviceGuideDialogue.Talk>();
        }

        #region Override Methods.

        protected override string _monoAssetPath
        {
            get { return GUIMonoNoviceGuideDialogue.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoNoviceGuideDialogue.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnContinue, OnClickContinue);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSkip, OnClickSkip);
        }

        protected override void _onShowWnd()
        {
			// The mask that OpenWnd opened before loading data is closed once the window is
			// visible.
			SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
			WCGGame.instance.mainCamera.tutorialExhibitionCamera.Active();
			PullTalk();
        }

        protected override void _onHideWnd()
        {
			// This runs on every hide, both after the last line and on Skip, with the callback
			// stored by the latest OpenWnd.
			if (callback != null)
				callback();
			WCGGame.instance.mainCamera.tutorialExhibitionCamera.Deactive();
			ActorExhibitionMgr.instance.CleanTutorialActorExhibition();
        }
        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }
		#endregion
		#region 按钮事件
		private void OnClickContinue(GameObject _go)
		{
			PullTalk();
		}

		private void OnClickSkip(GameObject _go)
		{
			hideWnd();
		}
		#endregion
		#region 拉取操作
		/// <summary> 拉取对话内容 </summary>
		private void PullTalk()
		{
			// If DilogueData produced no rows, the window hides right after it is shown.
			if (talkList.Count == 0)
			{
				hideWnd();
			}
			else
			{
				// Dequeue the front line, so a later click never repeats it.
				currentTalk = talkList[0];
				talkList.RemoveAt(0);

				string heroName;
				// A card id of 0 takes the player's name. Any other id is looked up as an actor
				// name through the language table.
				if (currentTalk.cardId == 0)
				{
					heroName = CharacterMgr.instance.PlayerName;
				}
				else
				{
					heroName = SLGLanguageSqlite.instance.GetLanguage(RefData.ActorTable.ActorsByKey(currentTalk.cardId).Name);
				}

				// Until the player has renamed at least once, a card id of 0 shows "???" as the
				// name.
				if (currentTalk.cardId == 0 && CharacterMgr.instance.ReNameTimes == 0)
					heroName = "???";

				//现阶段客户端的UI上(只有主角洛依文)文本可以动态的替换, 故此设置文本的时候可以为名字进行取值操作;
				if (currentTalk.content.Contains("{0}"))
					currentTalk.content = string.Format(currentTalk.content, (!string.IsNullOrEmpty(CharacterMgr.instance.PlayerName)) ? CharacterMgr.instance.PlayerName : "???");

				// DilogueData only produces Left or Right, so each line fills exactly one side.
				switch (currentTalk.showPosType)
				{
					case DialogueShowPosType.Left:
						{
							GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtMySelfName, heroName);
							GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtMySelfDialogue, currentTalk.content);
							// Both sides share the exhibition camera's render texture. The
							// portrait is hidden for card id 0, where no actor is loaded.
							wnd.rawImgMySelfHero.texture = WCGGame.instance.mainCamera.tutorialExhibitionCamera.heroShowCamera.targetTexture;
							GarvaFen.ALUGUICommon.setGameObjEnable(wnd.rawImgMySelfHero, currentTalk.cardId != 0);
							if (currentTalk.cardId != 0)
								ActorExhibitionMgr.instance.LoadActor(currentTalk.cardId, wnd.rawImgMySelfHero.gameObject, true);
							break;
						}
					case DialogueShowPosType.Right:
						{
							GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOtherName, heroName);
							GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOtherDialogue, currentTalk.content);
							wnd.rawImgOtherHero.texture = WCGGame.instance.mainCamera.tutorialExhibitionCamera.heroShowCamera.targetTexture;
							GarvaFen.ALUGUICommon.setGameObjEnable(wnd.rawImgOtherHero, currentTalk.cardId != 0);
							if (currentTalk.cardId != 0)
								ActorExhibitionMgr.instance.LoadActor(currentTalk.cardId, wnd.rawImgOtherHero.gameObject, true);

							break;
						}
				}
				// Only the panel for the current side stays visible, which hides any text left
				// over from the other side.
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMySelf, currentTalk.showPosType == DialogueShowPosType.Left);
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOther, currentTalk.showPosType == DialogueShowPosType.Right);
			}
		}
		#endregion

		#region 外部接口
		/// <summary> 展开对话窗口,进行新手引导对话 </summary>
		public void OpenWnd(int _guideDialogueId, Action _callback = null)
		{
			SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);

			this.guideDialogueId = _guideDialogueId;
			this.callback = _callback;
			//根据Id读取数据表内容
			DilogueData(guideDialogueId);
			showWnd();
		}
		/// <summary> 获取对应ID的新手引导数据 </summary>
		private void DilogueData(int _dialogueID)
		{
			// Rows are rebuilt from the table, replacing any lines left over from a skipped
			// dialogue.
			var doc = RefData.DialogueDocTable.DialogueDocsByKey(_dialogueID);
			// 清空对话填充数据
			this.talkList.Clear();
			if (doc.DialogueListLength == 0)
			{
				return;
			}
			for (int i = 0, cur = doc.DialogueListLength; i < cur; i++)
			{
				// A row that throws is logged and dropped, and the remaining rows are still
				// loaded.
				try
				{
					int actorId = doc.DialogueCard(i);
					// A type of 0 maps to enum value 0, and any other type maps to 1. For example,
					// a type of 2 gives 1.
					DialogueShowPosType showPos = (DialogueShowPosType)(doc.DialogueType(i) == 0 ? 0 : 1);
					string content = SLGLanguageSqlite.instance.GetLanguage(doc.DialogueList(i));
					GUIWndNoviceGuideDialogue.Talk item = new GUIWndNoviceGuideDialogue.Talk(showPos, actorId, content);
					this.talkList.Add(item);
				}
				catch
				{
					Debug.LogError("对话ID:" + _dialogueID + "内容填写不完整");
				}		
			}
		}
		#endregion
		/// <summary> 对话信息临时存储 </summary>
		public partial class Talk
		{
			public Talk(DialogueShowPosType _showPosType, int _cardId, string _content)
			{
				this.showPosType = _showPosType;
				this.cardId = _cardId;
				this.content = _content;
			}
		}
	}
}
