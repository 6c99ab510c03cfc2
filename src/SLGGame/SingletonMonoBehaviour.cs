using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A MonoBehaviour held once: the live component sets itself as Instance when it wakes and clears it when destroyed.
	/// </summary>
	public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T _g_instance;

		public static T Instance
		{
			get
			{
				return _g_instance;
			}
		}

		public static bool IsValid()
		{
			return null != _g_instance;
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
