/*
 * Shows one chat channel's messages in a container and keeps them current while the window is
 * shown. Init builds the container and wires the close button and the three channel toggles. Each
 * show registers for UPDATE_CHAT_ALL, shows the container and reloads the remembered channel; hide
 * unregisters. Every refresh hands the container ChatMgr's whole list for that channel.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// The chat window: the messages of one channel (world, guild or system), newest last, following ChatMgr
	/// while shown.
	/// </summary>
	public class GUIWndChat : SLGBasicUIWnd<GUIWndChat, GUIMonoChat>
	{
		/// <summary>
		/// The channel on screen, World at first; kept across hides, so reopening returns to it.
		/// </summary>
		private ChatChannel _m_eChannel = ChatChannel.World;
		private GUIWndChatContainer _m_wContainer;

		public GUIWndChat() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoChat.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoChat.objName; }
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd.monoChatContainer)
			{
				_m_wContainer = new GUIWndChatContainer(wnd.monoChatContainer);
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			_listen(wnd.tgWorld, ChatChannel.World);
			_listen(wnd.tgGuild, ChatChannel.Guild);
			_listen(wnd.tgSystem, ChatChannel.System);
		}

		private void _listen(Toggle _tg, ChatChannel _channel)
		{
			if (null != _tg)
			{
				// A toggle also fires with false when it turns off; only the one turned on loads
				// its channel.
				_tg.onValueChanged.AddListener(x => { if (x) ShowChannel(_channel); });
			}
		}

		protected override void _onShowWnd()
		{
			// Registered only while shown, so a hidden window does no refresh work.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_ALL, OnUpdateChat);
			if (null != _m_wContainer)
			{
				_m_wContainer.showWnd();
			}
			ShowChannel(_m_eChannel);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_ALL, OnUpdateChat);
		}

		protected override void _onDiscard()
		{
			if (null != _m_wContainer)
			{
				_m_wContainer.discard();
				_m_wContainer = null;
			}
		}

		public void ShowChannel(ChatChannel _channel)
		{
			_m_eChannel = _channel;
			if (null != _m_wContainer)
			{
				_m_wContainer.RefreshChatContainer(Singleton<ChatMgr>.instance.GetChatInfoList(_channel));
			}
		}

		private void OnUpdateChat(object _obj)
		{
			ChatInfo info = _obj as ChatInfo;
			// A payload that is not a ChatInfo, or null, still reloads the current channel; a
			// message for another channel is ignored, so a guild message while World is shown
			// redraws nothing.
			if (null == info || info.chatChannel == _m_eChannel)
			{
				ShowChannel(_m_eChannel);
			}
		}

		private void OnClickClose(GameObject _go)
		{
			OnReturn();
		}
	}
}
