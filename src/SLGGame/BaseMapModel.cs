using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// A ground of the main city: fogged until the player's level reaches it, then held by a boss
    /// to beat, then unlocked.
    /// </summary>
    public class BaseMapModel
    {
        public int mapId;
        public CityMap refData;
        public CityMapUnlockState UnLockState = CityMapUnlockState.None;

        public CityMap RefData
        {
            get { return refData; }
        }

        public BaseMapModel(int _mapId, CityMap _refData)
        {
            mapId = _mapId;
            refData = _refData;
        }

        /// <summary>Moves a locked ground on to fog or boss as the player's level allows; unlocked stays unlocked.</summary>
        public void CheackUnlockState()
        {
            if (UnLockState == CityMapUnlockState.Unlock)
            {
                return;
            }
            UnLockState = Singleton<CharacterMgr>.instance.PlayerLevel >= refData.PlayerLevel ? CityMapUnlockState.Boss : CityMapUnlockState.Fog;
        }
    }
}
