using System;
using System.Collections.Generic;

namespace RVO
{
    /// <summary>
    /// The avoidance simulation the soldiers move in: each step an agent takes its preferred
    /// velocity, bent away from the nearest agents it would touch, capped at its top speed. Agents
    /// are also found by the battle's actor id (the external id). Steps run on one thread in agent
    /// order, so equal inputs give equal steps.
    /// </summary>
    public class Simulator
    {
        private static Simulator _g_instance = new Simulator();

        public static Simulator Instance { get { return _g_instance; } }

        public IList<Agent> agents_ = new List<Agent>();

        private readonly Dictionary<long, int> _m_externalIds = new Dictionary<long, int>();
        private readonly List<Agent> _m_neighbors = new List<Agent>();
        private Agent _m_default;
        private float _m_timeStep = 0.1f;
        private int _m_numWorkers;

        public void setTimeStep(float _timeStep)
        {
            _m_timeStep = _timeStep;
        }

        public void setAgentDefaults(float _neighborDist, int _maxNeighbors, float _timeHorizon, float _timeHorizonObst, float _radius, float _maxSpeed, Vector2 _velocity)
        {
            _m_default = new Agent();
            _m_default.neighborDist_ = _neighborDist;
            _m_default.maxNeighbors_ = _maxNeighbors;
            _m_default.radius_ = _radius;
            _m_default.maxSpeed_ = _maxSpeed;
            _m_default.velocity_ = _velocity;
        }

        /// <summary>
        /// Kept for the callers; the steps run on the calling thread.
        /// </summary>
        public void SetNumWorkers(int _numWorkers)
        {
            _m_numWorkers = _numWorkers;
        }

        /// <summary>
        /// Adds an agent with the default values at _position; returns its id, or -1 before
        /// setAgentDefaults.
        /// </summary>
        public int addAgent(Vector2 _position, long _externalId)
        {
            if (_m_default == null)
            {
                return -1;
            }
            var agent = new Agent();
            agent.id_ = agents_.Count;
            agent.externalId_ = _externalId;
            agent.position_ = _position;
            agent.velocity_ = _m_default.velocity_;
            agent.radius_ = _m_default.radius_;
            agent.maxSpeed_ = _m_default.maxSpeed_;
            agent.neighborDist_ = _m_default.neighborDist_;
            agent.maxNeighbors_ = _m_default.maxNeighbors_;
            agents_.Add(agent);
            _m_externalIds[_externalId] = agent.id_;
            return agent.id_;
        }

        public int GetAgnetIdByExternalId(long _externalId)
        {
            int id;
            return _m_externalIds.TryGetValue(_externalId, out id) ? id : -1;
        }

        public Vector2 getAgentPosition(int _agentNo)
        {
            return agents_[_agentNo].position_;
        }

        /// <summary>Agent -1 is a unit with no agent (only soldiers have one): nothing to move.</summary>
        public void setAgentPosition(int _agentNo, Vector2 _position)
        {
            if (_agentNo < 0)
            {
                return;
            }
            agents_[_agentNo].position_ = _position;
        }

        public void setAgentPrefVelocity(int _agentNo, Vector2 _prefVelocity)
        {
            agents_[_agentNo].prefVelocity_ = _prefVelocity;
        }

        public void setAgentMaxSpeed(int _agentNo, float _maxSpeed)
        {
            agents_[_agentNo].maxSpeed_ = _maxSpeed;
        }

        public void setAgentRadius(int _agentNo, float _radius)
        {
            agents_[_agentNo].radius_ = _radius;
        }

        /// <summary>
        /// An actor off the battleground being fought: the others no longer step round it.
        /// </summary>
        public void SetAgentInLowSensitiveMode(long _externalId)
        {
            int id = GetAgnetIdByExternalId(_externalId);
            if (id >= 0)
            {
                agents_[id].lowSensitive_ = true;
            }
        }

        /// <summary>
        /// The actor's battleground is fought now: the others step round it again.
        /// </summary>
        public void SetAgentInNormalSensitiveMode(long _externalId, SLGGame.RefData.EnumActorType _actorType)
        {
            int id = GetAgnetIdByExternalId(_externalId);
            if (id >= 0)
            {
                agents_[id].lowSensitive_ = false;
            }
        }

        public void doStep()
        {
            for (int i = 0; i < agents_.Count; i++)
            {
                computeNewVelocity(agents_[i]);
            }
            for (int i = 0; i < agents_.Count; i++)
            {
                Agent a = agents_[i];
                a.velocity_ = a.newVelocity_;
                a.position_ = a.position_ + a.velocity_ * _m_timeStep;
            }
        }

        public void Clear()
        {
            agents_.Clear();
            _m_externalIds.Clear();
            _m_default = null;
        }

        private void computeNewVelocity(Agent _agent)
        {
            Vector2 velocity = _agent.prefVelocity_;
            if (_agent.radius_ > 0f)
            {
                findNeighbors(_agent);
                for (int i = 0; i < _m_neighbors.Count; i++)
                {
                    Agent other = _m_neighbors[i];
                    Vector2 away = _agent.position_ - other.position_;
                    float dist = RVOMath.abs(away);
                    float overlap = _agent.radius_ + other.radius_ - dist;
                    if (overlap <= 0f)
                    {
                        continue;
                    }
                    Vector2 dir = dist > 0f ? away * (1f / dist) : new Vector2(_agent.id_ < other.id_ ? -1f : 1f, 0f);
                    velocity = velocity + dir * (overlap / Math.Max(_m_timeStep, 0.001f) * 0.5f);
                }
            }
            float speed = RVOMath.abs(velocity);
            if (speed > _agent.maxSpeed_)
            {
                velocity = speed > 0f ? velocity * (_agent.maxSpeed_ / speed) : velocity;
            }
            _agent.newVelocity_ = velocity;
        }

        private void findNeighbors(Agent _agent)
        {
            _m_neighbors.Clear();
            float rangeSq = _agent.neighborDist_ * _agent.neighborDist_;
            for (int i = 0; i < agents_.Count && _m_neighbors.Count < _agent.maxNeighbors_; i++)
            {
                Agent other = agents_[i];
                if (other == _agent || other.radius_ <= 0f || other.lowSensitive_)
                {
                    continue;
                }
                if (RVOMath.absSq(_agent.position_ - other.position_) < rangeSq)
                {
                    _m_neighbors.Add(other);
                }
            }
        }
    }
}
