/*
 * Startup job that reports Done once SLGLanguageSqlite.initDB calls back; GameInitJobMgr polls it
 * each frame.
 */
using UnityEngine;
using SLGGame;

namespace SLGGame
{
    public class GameLanguageInitJob : IGameInitJob
    {
        public bool Done
        {
            get;
            private set;
        }

        public void Init()
        {
            SLGLanguageSqlite.instance.initDB(()=>{ this.Done = true; });
        }
    }
}
