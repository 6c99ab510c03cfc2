namespace SLGGame
{
    /// <summary>An effect that needs nothing but its type and plain parameters.</summary>
    public class WCGTutorialEffectCommon : _AWCGTutorialEffectInfo
    {
        private SLGTutorialEffectType _m_eType;

        public WCGTutorialEffectCommon(SLGTutorialEffectType _type)
        {
            _m_eType = _type;
        }

        public override SLGTutorialEffectType effectType
        {
            get { return _m_eType; }
        }
    }
}
