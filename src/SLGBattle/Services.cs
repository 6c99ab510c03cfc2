using SLGBattle.Input;

namespace SLGBattle
{
    /// <summary>
    /// The services one battle runs on: time, input, the seeded random stream, the battle and
    /// skill helpers and, when the battle has a view, the game view. Initialize hands it to the
    /// systems through the Meta context's Service component.
    /// </summary>
    public partial class Services : IServices
    {
        public static ILogger Debug = new BattleLogger();
        public static IJsonService JsonService = new JsonService();

        private readonly Contexts _m_contexts;
        private readonly long _m_randSeed;
        private ulong _m_randState;
        private readonly BattleTimeService _m_timeService;
        private readonly InputService _m_inputService;
        private readonly BattleUtils _m_battleUtils;
        private readonly SkillUtils _m_skillUtils;
        private IGameView _m_gameView;

        public Services(Contexts _contexts, int _seed)
        {
            _m_contexts = _contexts;
            _m_randSeed = _seed;
            _m_randState = (ulong)(uint)_seed;
            _m_timeService = new BattleTimeService();
            _m_inputService = new InputService(_contexts);
            _m_battleUtils = new BattleUtils();
            _m_skillUtils = new SkillUtils();
        }

        public IBattleReportService battleReportService { get { return null; } }
        public IGameView gameViewService { get { return _m_gameView; } }
        public IBattleTimeService timeService { get { return _m_timeService; } }
        public IInputService inputService { get { return _m_inputService; } }
        public BattleUtils BattleUtils { get { return _m_battleUtils; } }
        public SkillUtils SkillUtils { get { return _m_skillUtils; } }
        public long randSeed { get { return _m_randSeed; } }

        /// <summary>
        /// The battle's only random source: a 64-bit linear congruential stream from the seed,
        /// giving non-negative values, so the same seed and inputs replay the same battle.
        /// </summary>
        public long rand()
        {
            _m_randState = _m_randState * 6364136223846793005UL + 1442695040888963407UL;
            return (long)(_m_randState >> 33);
        }

        /// <summary>
        /// Needs the battle entity: the game view is made only for a battle that has a view.
        /// </summary>
        public void Initialize()
        {
            if (_m_contexts.logic.hasBattle && _m_contexts.logic.battle.HasView)
            {
                createGameView(ref _m_gameView);
            }
            _m_contexts.meta.ReplaceService(this);
        }

        public void TearDown()
        {
            _m_timeService.timeScale = 1;
        }

        partial void createGameView(ref IGameView _view);
    }
}
