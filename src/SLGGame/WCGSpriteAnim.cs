/*
 * Plays sprite frame animations. AddAnimation stores a clip under a key, Play selects a clip and
 * shows its first frame, and Update advances the frame by elapsed time and writes it to the
 * SpriteRenderer on the same object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>Plays sprite frame animations on the SpriteRenderer beside it, each kept under a key.</summary>
    public class WCGSpriteAnim : MonoBehaviour
    {
        private class _Anim
        {
            public float frameTime;
            public List<Sprite> sprites;
            public bool loop;
        }

        private Dictionary<long, _Anim> _m_dAnims = new Dictionary<long, _Anim>();
        private _Anim _m_cur;
        private SpriteRenderer _m_renderer;
        private float _m_fTime;
        private int _m_iFrame;

        public void AddAnimation(long _key, float _frameTime, List<Sprite> _sprites, bool _loop)
        {
            // A frame time of zero or less falls back to 0.1 s, and a null sprite list becomes an
            // empty one. This keeps the while loop in Update finite and free of null lists.
            _m_dAnims[_key] = new _Anim { frameTime = _frameTime > 0f ? _frameTime : 0.1f, sprites = _sprites ?? new List<Sprite>(), loop = _loop };
        }

        public void Play(long _key)
        {
            // For an unknown key, TryGetValue sets _m_cur to null, so animation stops and the
            // sprite keeps its last frame.
            if (!_m_dAnims.TryGetValue(_key, out _m_cur))
            {
                return;
            }
            _m_fTime = 0f;
            _m_iFrame = 0;
            _show();
        }

        private void Update()
        {
            if (null == _m_cur || _m_cur.sprites.Count == 0)
            {
                return;
            }
            _m_fTime += Time.deltaTime;
            // This catches up on long frames: with frameTime 0.1 and 0.25 s elapsed, it steps two
            // frames and keeps 0.05 s. A clip that doesn't loop stays on its last frame.
            while (_m_fTime >= _m_cur.frameTime)
            {
                _m_fTime -= _m_cur.frameTime;
                if (_m_iFrame + 1 < _m_cur.sprites.Count)
                {
                    _m_iFrame++;
                }
                else if (_m_cur.loop)
                {
                    _m_iFrame = 0;
                }
            }
            _show();
        }

        private void _show()
        {
            if (null == _m_renderer)
            {
                _m_renderer = GetComponent<SpriteRenderer>();
            }
            if (null != _m_renderer && _m_cur.sprites.Count > 0)
            {
                _m_renderer.sprite = _m_cur.sprites[_m_iFrame];
            }
        }
    }
}
