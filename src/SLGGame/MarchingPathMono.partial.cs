/*
 * Declares the parts and private state of the march line. The parts are three LineRenderers and
 * two MarchingAirShipMono markers, assigned on the object. The state is the MarchInfo being drawn,
 * fields for the current LineRenderer and marker, a material, Vector2 points, a direction, and
 * timing and speed values.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class MarchingPathMono
    {
        /// <summary>The line drawn for my, my guild's and others' marches.</summary>
        public LineRenderer SelfLine;
        public LineRenderer GuildLine;
        public LineRenderer EnemyLine;
        /// <summary>The marker of an attacking and of a gathering march.</summary>
        public MarchingAirShipMono AttackShip;
        public MarchingAirShipMono GatherShip;

        private MarchInfo _m_MarchInfo;
        private int _m_OldMarchStatus;
        private MarchingPathType _m_CurMarchingPathType;
        private LineRenderer _m_CurLine;
        private MarchingAirShipMono _m_CurShowShip;
        private Material material;
        private Vector2 _m_SeverCityPos;
        private Vector2 _m_SeverTargetPos;
        private Vector2 _m_SeverStageChgPos;
        private Vector2 _m_RealCityPos;
        private Vector2 _m_RealTargetPos;
        private Vector2 _m_RealStageChgPos;
        private Vector2 _m_ClientEndPos;
        private Vector3 directionNor;
        private float _totalTime;
        private float _remainTime;
        private float clientSpeed;
        private float _m_MaterialSpeed;
        private float m_offset;
        private bool _m_IsAlreadyShow;
    }
}
