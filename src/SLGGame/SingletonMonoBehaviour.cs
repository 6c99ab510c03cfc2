using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A MonoBehaviour held once: the live component sets itself as Instance when it wakes and clears it when destroyed.
	/// </summary>
	public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T _g_instance;

		/// <summary>
		/// The live component; when none has woken through this base, the scene's first active one.
		/// </summary>
		public static T Instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = FindObjectOfType<T>();
				}
				return _g_instance;
			}
		}

		public static bool IsValid()
		{
			return null != Instance;
		}

		protected virtual void Awake()
		{
			_g_instance = this as T;
		}

		protected virtual void OnDestroy()
		{
			if (ReferenceEquals(_g_instance, this))
			{
				_g_instance = null;
			}
		}
	}
}
