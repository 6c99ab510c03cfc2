using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// The main object of the game's first scene. The engine's Start reaches _onStart; each Update reports a
	/// screen size change, then runs the pre-GUI hook, the mouse hook and the frame hook.
	/// </summary>
	public abstract class _AALMonoMain : MonoBehaviour
	{
		private static _AALMonoMain _g_instance;

		/// <summary>
		/// The root of the UI; UI positions are relative to its centre.
		/// </summary>
		public RectTransform uiRootRectTrans;

		private int _m_iScreenWidth;
		private int _m_iScreenHeight;

		protected _AALMonoMain()
		{
			if (null == (object)_g_instance)
			{
				_g_instance = this;
			}
		}

		public static _AALMonoMain instance
		{
			get { return _g_instance; }
		}

		public static NetworkReachability internetReachability
		{
			get { return Application.internetReachability; }
		}

		/// <summary>
		/// A screen point as a position in the UI root (its centre is zero).
		/// </summary>
		public Vector2 swapUIVector(Vector2 _screenPos)
		{
			float width = Screen.width;
			float height = Screen.height;
			if (width <= 0 || height <= 0)
			{
				return Vector2.zero;
			}
			float uiWidth = width;
			float uiHeight = height;
			if (null != uiRootRectTrans)
			{
				uiWidth = uiRootRectTrans.rect.width;
				uiHeight = uiRootRectTrans.rect.height;
			}
			return new Vector2((_screenPos.x / width - 0.5f) * uiWidth, (_screenPos.y / height - 0.5f) * uiHeight);
		}

		protected void Start()
		{
			_g_instance = this;
			_m_iScreenWidth = Screen.width;
			_m_iScreenHeight = Screen.height;
			_onStart();
		}

		protected void Update()
		{
			if (Screen.width != _m_iScreenWidth || Screen.height != _m_iScreenHeight)
			{
				_m_iScreenWidth = Screen.width;
				_m_iScreenHeight = Screen.height;
				onClientScreenOnSize(_m_iScreenWidth, _m_iScreenHeight);
			}
			_onPreGuiUpdate();
			// UI presses reach their widgets directly, so the mouse is never counted as caught by the UI here.
			_dealMouseActionWhenALGUIDidNotCatchMouse();
			_onUpdate();
		}

		public abstract void onClientScreenOnSize(int _newWidth, int _newHeight);
		protected abstract void _onALGUICatchMouse();
		protected abstract void _dealMouseActionWhenALGUIDidNotCatchMouse();
		protected abstract void _onStart();
		protected abstract void _onPreGuiUpdate();
		protected abstract void _onUpdate();
	}
}
