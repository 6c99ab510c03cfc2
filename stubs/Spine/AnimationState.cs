// Stand-in for the Spine runtime's AnimationState/TrackEntry: tracks that play named animations over time (no skeleton data is loaded here).
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        public string Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float AnimationEnd { get; set; }
        public float TimeScale { get; set; } = 1f;

        public bool IsComplete { get { return TrackTime >= AnimationEnd; } }
    }

    public class AnimationState
    {
        private readonly List<TrackEntry> _m_tracks = new List<TrackEntry>();
        public float TimeScale { get; set; } = 1f;

        public TrackEntry SetAnimation(int _trackIndex, string _animationName, bool _loop)
        {
            // No skeleton data is loaded, so an animation has no length: a one-shot is complete after one update.
            TrackEntry entry = new TrackEntry { Animation = _animationName, Loop = _loop };
            while (_m_tracks.Count <= _trackIndex)
            {
                _m_tracks.Add(null);
            }
            _m_tracks[_trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int _trackIndex)
        {
            return _trackIndex < _m_tracks.Count ? _m_tracks[_trackIndex] : null;
        }

        public void Update(float _delta)
        {
            foreach (TrackEntry e in _m_tracks)
            {
                if (e != null)
                {
                    e.TrackTime += _delta * TimeScale * e.TimeScale;
                }
            }
        }
    }
}
