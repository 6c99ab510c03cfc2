/*
 * Sends one GET request per call and passes the response text, or null on any error, to the
 * caller's action. The dealer object is referenced only by the completed callback while the
 * request runs.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace GarvaFen
{
	/// <summary>
	/// Fetches a chat translation request's answer and hands its text on (null when the request fails).
	/// </summary>
	public class ChatTranslateDownloadDealer
	{
		private Action<string> _m_doneAction;
		private UnityWebRequest _m_request;

		protected ChatTranslateDownloadDealer(Action<string> _doneAction)
		{
			_m_doneAction = _doneAction;
		}

		public static void InitDownload(Action<string> _doneAction, string _url)
		{
			// A missing action or url returns without ever calling the action.
			if (null == _doneAction || string.IsNullOrEmpty(_url))
			{
				return;
			}
			ChatTranslateDownloadDealer dealer = new ChatTranslateDownloadDealer(_doneAction);
			try
			{
				dealer._m_request = UnityWebRequest.Get(_url);
				UnityWebRequestAsyncOperation op = dealer._m_request.SendWebRequest();
				// An operation that has already finished is handled at once; otherwise
				// _onDownloaded waits on completed.
				if (op.isDone)
				{
					dealer._onDownloaded(op);
				}
				else
				{
					op.completed += dealer._onDownloaded;
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e.Message);
				// An exception while sending gives the action null, the same as a failed request.
				_doneAction(null);
			}
		}

		private void _onDownloaded(AsyncOperation _op)
		{
			string text = null;
			if (string.IsNullOrEmpty(_m_request.error) && null != _m_request.downloadHandler)
			{
				text = _m_request.downloadHandler.text;
			}
			else
			{
				Debug.LogError(_m_request.error);
			}
			// The text is read before the request is disposed, and the action runs last.
			_m_request.Dispose();
			_m_request = null;
			_m_doneAction(text);
		}
	}
}
