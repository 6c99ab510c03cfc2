/*
 * Abstract base for a battle opponent: subclasses supply the current-player flag, head picture and
 * name, while the uid and hero and monster ID lists live here.
 */
using DG.Tweening;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    // 【类定义（对手）】
    public abstract class _AWCGOpponent
    {
        // 【字段/属性】
        protected Int64 _m_lUid = 0;
        public Int64 uid { get { return _m_lUid; } }

        public abstract bool isCurPlayer { get; }
        public abstract WCGGSpriteIndex playerHeadPic { get; }
        public abstract string playerName { get; }
        public List<Int32> heroIds = new List<Int32>();
        public List<Int32> monsterIds = new List<Int32>();

        // 【成员方法】
        protected _AWCGOpponent() { }
    }
}
