using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndMiniMap
    {
        private bool isInit;
        /// <summary>The territory tint last drawn (-1: none yet).</summary>
        private float lastAlpha;
        private WCGGuiWndSprite _m_wGuild;
        private WCGGuiWndSprite _m_wSkill;
        /// <summary>The territory areas of the mini map, area i+1 at index i.</summary>
        private List<SpriteRenderer> spriteList;
        private List<GUIWndBackpackItem> rewardList;
        private Vector3 mapUIPos;
        /// <summary>The map's corners on the image (left, bottom, right, top).</summary>
        private List<Vector2> rangeLimitVec;
        /// <summary>The coordinates that may be picked: x in Limit_X.x..Limit_X.y, y likewise.</summary>
        private Vector2 Limit_X;
        private Vector2 Limit_Y;
        private Vector2 selectCoordinate;
        private int cityId;
        private WorldCityState state;
        private int worldCityStateTime;
    }
}
