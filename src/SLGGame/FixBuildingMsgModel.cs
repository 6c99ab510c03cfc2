namespace SLGGame
{
    /// <summary>The payload of CITYBUILD_FIXBUILDING: what happened to the building being placed.</summary>
    public class FixBuildingMsgModel
    {
        public CityBuildingState state;
    }
}
