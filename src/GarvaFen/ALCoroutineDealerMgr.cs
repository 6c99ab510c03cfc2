using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// Runs dealers' coroutines on its own object, so objects that are not MonoBehaviours can wait frames.
	/// </summary>
	public class ALCoroutineDealerMgr : MonoBehaviour
	{
		private static ALCoroutineDealerMgr _g_instance;

		public static ALCoroutineDealerMgr instance
		{
			get
			{
				if (null == _g_instance)
				{
					GameObject go = new GameObject("ALCoroutineDealerMgr");
					DontDestroyOnLoad(go);
					_g_instance = go.AddComponent<ALCoroutineDealerMgr>();
				}
				return _g_instance;
			}
		}

		internal void addCoroutine(_IALCoroutineDealer _dealer)
		{
			if (null == _dealer)
			{
				return;
			}
			StartCoroutine(_dealer.dealCoroutine());
		}
	}
}
