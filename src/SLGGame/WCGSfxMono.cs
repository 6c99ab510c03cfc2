using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The behaviour on an effect prefab: shows and restarts its particles, puts it on a render layer or order.
	/// </summary>
	public class WCGSfxMono : MonoBehaviour
	{
		public void setEnable()
		{
			gameObject.SetActive(true);
			ReStart();
		}

		public void setLayer(int _layer)
		{
			foreach (Transform t in GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.layer = _layer;
			}
		}

		public void setOrder(int _order)
		{
			foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
			{
				r.sortingOrder = _order;
			}
		}

		public void Stop()
		{
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
			{
				p.Stop(false);
			}
		}

		public void ReStart()
		{
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
			{
				p.Stop(false);
				p.Play(false);
			}
		}

		/// <summary>
		/// Plays one of the effect's particle systems, picked at random, as its idle show.
		/// </summary>
		public void PlayRandomIdleSfx()
		{
			ParticleSystem[] all = GetComponentsInChildren<ParticleSystem>(true);
			if (all.Length > 0)
			{
				all[Random.Range(0, all.Length)].Play(false);
			}
		}
	}
}
