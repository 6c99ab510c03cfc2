namespace SLGGame
{
    /// <summary>Waits for a server message (main id, sub id) before the step goes on.</summary>
    public class WCGTutorialEffectRecProtocol : _AWCGTutorialEffectInfo
    {
        public byte MainId;
        public byte SubId;

        public override SLGTutorialEffectType effectType
        {
            get { return SLGTutorialEffectType.RECEIVE_PROTOCOL; }
        }
    }
}
