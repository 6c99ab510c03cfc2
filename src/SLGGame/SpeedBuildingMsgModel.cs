namespace SLGGame
{
    /// <summary>The notice that a building's recruit or cure was sped up: the building.</summary>
    public class SpeedBuildingMsgModel
    {
        public BaseBuildingModel info;

        public SpeedBuildingMsgModel(BaseBuildingModel _info)
        {
            info = _info;
        }
    }
}
