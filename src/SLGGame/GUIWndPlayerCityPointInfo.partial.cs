using System;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndPlayerCityPointInfo
    {
        private long playerSid;
        private long guildId;
        private Vector2 playerCityPos;

        private ManekiObj sfxObj;
        private ManekiObj sfxFireObj;
        private ManekiObj sfxSpiedOnObj;
        private Action sfxAction;
        private Action sfxFireAction;
        private Action sfxSpiedOnAction;
        private bool isEnd;
        private bool isFireEnd;
        private bool isSpiedOnEnd;
        private bool showSfx;
        private bool showFireSfx;
        private bool showSpiedOnSfx;
    }
}
