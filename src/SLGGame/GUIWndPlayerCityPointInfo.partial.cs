using System;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndPlayerCityPointInfo
    {
        private long playerSid;
        private long guildId;
        private Vector2 playerCityPos;

        /// <summary>The shield effect: wanted shown, its object, the load waiting, and no load under way.</summary>
        private bool showSfx;
        private ManekiObj sfxObj;
        private Action sfxAction;
        private bool isEnd;

        private bool showFireSfx;
        private ManekiObj sfxFireObj;
        private Action sfxFireAction;
        private bool isFireEnd;

        private bool showSpiedOnSfx;
        private ManekiObj sfxSpiedOnObj;
        private Action sfxSpiedOnAction;
        private bool isSpiedOnEnd;
    }
}
