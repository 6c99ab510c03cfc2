/*
 * Plays the sound IDs queued in the logic context's soundManage component. Initialize installs an
 * empty list, and each Cleanup pass plays every queued ID found in the audio table as a one-shot
 * clip at the origin, logs an error for unknown IDs, then empties the queue.
 */
namespace SLGBattle.View
{
    using System.Collections.Generic;
    using Entitas;
    using SLGGame;
    using SLGGame.RefData;
    using UnityEngine;

    public class SoundManViewSystem : IInitializeSystem,ITearDownSystem ,ICleanupSystem
    {
        private LogicContext _m_Logic;

        public SoundManViewSystem(Contexts _contexts)
        {
            _m_Logic = _contexts.logic;
        }

        public void Execute()
        {
        }

        public void Cleanup()
        {
            for (int i = 0; i < _m_Logic.soundManage.PlaySoundID.Count; i++)
            {
                int nSoundID = _m_Logic.soundManage.PlaySoundID[i]; 
                if(SLGGame.RefData.AudioTable.ContainsKey(nSoundID))
                    Singleton<PlayAudioMgr>.instance.playOneShotClip(nSoundID, null, Vector3.zero);
                else
                {
                    Debug.LogError("音效配置错误"+nSoundID);
                }
            }
            // Clearing after the loop means each queued request is played in one cleanup pass
            // only, and duplicates in the list play once each.
            _m_Logic.soundManage.PlaySoundID.Clear(); 
        }

        public void Initialize()
        {
            // Cleanup reads this list, so Initialize has to run before the first cleanup pass.
            _m_Logic.ReplaceSoundManage(new List<int>());
        }
        public void TearDown()
        { 
        }
    }
}
