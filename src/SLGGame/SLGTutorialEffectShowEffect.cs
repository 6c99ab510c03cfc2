namespace SLGGame
{
    /// <summary>A special effect (pause, open a window, show a dialogue...) and its parameters.</summary>
    public class SLGTutorialEffectShowEffect : _AWCGTutorialEffectInfo
    {
        public SLGTutorialEffectSpecialType EffectSpecialType;

        public override SLGTutorialEffectType effectType
        {
            get { return SLGTutorialEffectType.SHOW_EFFECT; }
        }
    }
}
