/*
 * Per-agent state that Simulator copies from its defaults and rewrites on each step.
 */
namespace RVO
{
    /// <summary>
    /// One body of the avoidance simulation.
    /// </summary>
    public class Agent
    {
        internal int id_;
        internal long externalId_;
        internal Vector2 position_;
        internal Vector2 velocity_;
        internal Vector2 prefVelocity_;
        /// <summary>
        /// Filled for every agent before any velocity_ changes, so the order of agents within a
        /// step does not matter.
        /// </summary>
        internal Vector2 newVelocity_;
        internal float radius_;
        internal float maxSpeed_;
        internal float neighborDist_;
        internal int maxNeighbors_;
        internal bool lowSensitive_;
    }
}
