using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Runs an effect on real time, so it plays on while the battle is frozen (time scale 0).
	/// </summary>
	public class UnscaledTimeEffect : MonoBehaviour
	{
		private float _m_fTime;

		public void ResetTime()
		{
			_m_fTime = 0f;
		}

		private void Update()
		{
			_m_fTime += Time.unscaledDeltaTime;
			if (Time.timeScale == 0f)
			{
				foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
				{
					p.Simulate(_m_fTime, false, true);
				}
			}
		}
	}
}
