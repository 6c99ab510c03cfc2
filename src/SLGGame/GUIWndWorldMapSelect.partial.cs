using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndWorldMapSelect
    {
        private WCGGuiWndSprite resIcon;
        private WCGGuiWndSprite worldCityScience;
        /// <summary>The tile the menu is open on, its object and the kind of menu shown.</summary>
        private Vector2 coordinate;
        private GroundMapObjectRef groundMapObjectdata;
        private WorldMapMenuResType menuType;
        private GC2GS.GC2GS_WorldCityUserInfo cityInfo;
        private PlayerCityRelation cityRelation;
        private long otherPlayerId;
        /// <summary>The world city of the tile, and the seconds left in its state.</summary>
        private WorldCityInfo worldCityInfo;
        private int worldCityStateTime;
        /// <summary>The resource of the tile: who gathers it, how much is left, gathered, carried, and how fast.</summary>
        private ResourceInfo resInfo;
        private WorldMapResState resState;
        private float resRemain;
        private float resOwn;
        private float resWeight;
        private float resSpeed;
        private long resGuildID;
        private long resGuildBelongGuildID;
    }
}
