namespace SLGGame
{
    /// <summary>One animation of the soldier preview: the state, the facing and the seconds it plays.</summary>
    public class SoilerExhibitionInfo
    {
        public EWCGActorState EWCGActorState;
        public EWCGAnimDirection EWCGAnimDirection;
        public float ExhibitionTime;

        public SoilerExhibitionInfo(EWCGActorState _state, EWCGAnimDirection _direction, float _time)
        {
            EWCGActorState = _state;
            EWCGAnimDirection = _direction;
            ExhibitionTime = _time;
        }
    }
}
