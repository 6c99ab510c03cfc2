namespace SLGGame
{
    /// <summary>Runs the tutorial effects of one type.</summary>
    public abstract class WCGTutorialEffectDealer
    {
        public abstract SLGTutorialEffectType effectType { get; }

        public abstract void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline);
    }
}
