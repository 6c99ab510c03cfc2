/*
 * Holds one map monster: its id, table ref id, state, map position and the linked GrandMapMonster
 * row. Each value is set and read through plain properties with no checks, and nothing here looks
 * up MonsterRef from RefId, so callers must set both so they stay consistent.
 */
using UnityEngine;
using GC2GS;
using SLGGame.RefData;
namespace SLGGame {
    public class MonsterInfo
    {
        private int Id;
        private int refId;
        private int state;
        private Vector2 pos;
        private GrandMapMonster _monsterRef;

        public MonsterInfo()
        {
        }

        public int ID
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }

        public int RefId
        {
            get
            { 
                return refId;
            }
            set
            {
                refId = value;
            }
        }

        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        public Vector2 Pos
        {
            get
            {
                return pos;
            }
            set
            {
                pos = value;
            }
        }


        public GrandMapMonster MonsterRef
        {
            get
            {
                return _monsterRef;
            }
            set
            {
                _monsterRef = value;
            }
        }


    }
}
