using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// One pooled sound: an object carrying an audio source; copies come from a loaded template.
	/// </summary>
	public class AudioObject
	{
		private GameObject _m_go;
		private AudioSource _m_source;

		public AudioObject(GameObject _go)
		{
			_m_go = _go;
			_m_source = _go.GetComponent<AudioSource>();
		}

		public GameObject go
		{
			get { return _m_go; }
		}

		public AudioObject clone()
		{
			return new AudioObject(Object.Instantiate(_m_go));
		}

		public void reset()
		{
			if (null != _m_source)
			{
				_m_source.Stop();
			}
			_m_go.SetActive(false);
		}

		public void discard()
		{
			if (null != _m_go)
			{
				Object.Destroy(_m_go);
				_m_go = null;
			}
		}
	}
}
