// Stand-in for Entitas' matchers (the library is not rebuilt; see README): all-of and any-of component indices.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity _entity);
    }

    /// <summary>
    /// Empty in this stub, unlike Entitas, where ICompoundMatcher exposes allOfIndices,
    /// anyOfIndices and noneOfIndices.
    /// </summary>
    public interface ICompoundMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    public interface INoneOfMatcher<TEntity> : ICompoundMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    /// <summary>
    /// Empty in this stub, unlike Entitas, where IAllOfMatcher declares AnyOf and IAnyOfMatcher
    /// declares NoneOf. Chained forms such as Matcher.AllOf(a).AnyOf(b) or .NoneOf(c) therefore do
    /// not compile against it.
    /// </summary>
    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] _m_indices;
        int[] _m_allOfIndices;
        int[] _m_anyOfIndices;
        string _m_toStringCache;

        public string[] componentNames { get; set; }

        Matcher()
        {
        }

        public int[] indices
        {
            get
            {
                if (_m_indices == null)
                {
                    _m_indices = (_m_allOfIndices ?? new int[0]).Concat(_m_anyOfIndices ?? new int[0]).Distinct().OrderBy(i => i).ToArray();
                }
                return _m_indices;
            }
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] _indices)
        {
            var matcher = new Matcher<TEntity>();
            matcher._m_allOfIndices = distinct(_indices);
            return matcher;
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] _matchers)
        {
            var matcher = (Matcher<TEntity>)AllOf(mergeIndices(_matchers));
            matcher.componentNames = namesOf(_matchers);
            return matcher;
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] _indices)
        {
            var matcher = new Matcher<TEntity>();
            matcher._m_anyOfIndices = distinct(_indices);
            return matcher;
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] _matchers)
        {
            var matcher = (Matcher<TEntity>)AnyOf(mergeIndices(_matchers));
            matcher.componentNames = namesOf(_matchers);
            return matcher;
        }

        /// <summary>
        /// Only all-of and any-of are checked, because this stub has no NoneOf. Entitas also
        /// rejects an entity that has any none-of component.
        /// </summary>
        public bool Matches(TEntity _entity)
        {
            return (_m_allOfIndices == null || _entity.HasComponents(_m_allOfIndices))
                && (_m_anyOfIndices == null || _entity.HasAnyComponent(_m_anyOfIndices));
        }

        static int[] distinct(int[] _indices)
        {
            return _indices.Distinct().OrderBy(i => i).ToArray();
        }

        static int[] mergeIndices(IMatcher<TEntity>[] _matchers)
        {
            var list = new List<int>();
            foreach (var m in _matchers)
            {
                if (m.indices.Length != 1)
                {
                    throw new EntitasException("matcher.indices.Length must be 1 but was " + m.indices.Length, "Compound matchers can only be built from single-component matchers.");
                }
                list.Add(m.indices[0]);
            }
            return list.ToArray();
        }

        static string[] namesOf(IMatcher<TEntity>[] _matchers)
        {
            foreach (var m in _matchers)
            {
                var named = m as Matcher<TEntity>;
                if (named != null && named.componentNames != null)
                {
                    return named.componentNames;
                }
            }
            return null;
        }

        public override bool Equals(object _obj)
        {
            var other = _obj as Matcher<TEntity>;
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            return same(_m_allOfIndices, other._m_allOfIndices) && same(_m_anyOfIndices, other._m_anyOfIndices);
        }

        static bool same(int[] _a, int[] _b)
        {
            return _a == null ? _b == null : _b != null && _a.SequenceEqual(_b);
        }

        public override int GetHashCode()
        {
            int hash = GetType().GetHashCode();
            hash = mix(hash, _m_allOfIndices, 1);
            return mix(hash, _m_anyOfIndices, 2);
        }

        static int mix(int _hash, int[] _indices, int _salt)
        {
            if (_indices == null)
            {
                return _hash;
            }
            _hash = _hash * 31 + _salt;
            foreach (var i in _indices)
            {
                _hash = _hash * 31 + i;
            }
            return _hash;
        }

        public override string ToString()
        {
            if (_m_toStringCache == null)
            {
                var parts = new List<string>();
                append(parts, "AllOf", _m_allOfIndices);
                append(parts, "AnyOf", _m_anyOfIndices);
                _m_toStringCache = string.Join(".", parts);
            }
            return _m_toStringCache;
        }

        void append(List<string> _parts, string _prefix, int[] _indices)
        {
            if (_indices == null)
            {
                return;
            }
            var names = _indices.Select(i => componentNames != null && i < componentNames.Length ? componentNames[i] : i.ToString());
            _parts.Add(_prefix + "(" + string.Join(", ", names) + ")");
        }
    }
}
