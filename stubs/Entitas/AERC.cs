// Stand-in for Entitas' entity reference counting (the library is not rebuilt; see README).
using System.Collections.Generic;

namespace Entitas
{
    public interface IAERC
    {
        int retainCount { get; }
        void Retain(object _owner);
        void Release(object _owner);
    }

    public sealed class SafeAERC : IAERC
    {
        readonly IEntity _m_entity;
        readonly HashSet<object> _m_owners = new HashSet<object>();

        public SafeAERC(IEntity _entity)
        {
            _m_entity = _entity;
        }

        public int retainCount { get { return _m_owners.Count; } }

        public void Retain(object _owner)
        {
            // Both throws here are plain EntitasException; Entitas throws its own subclasses of
            // it.
            if (!_m_owners.Add(_owner))
            {
                throw new EntitasException("'" + _owner + "' cannot retain " + _m_entity + "!", "The entity is already retained by this object.");
            }
        }

        public void Release(object _owner)
        {
            if (!_m_owners.Remove(_owner))
            {
                throw new EntitasException("'" + _owner + "' cannot release " + _m_entity + "!", "The entity is not retained by this object.");
            }
        }
    }
}
