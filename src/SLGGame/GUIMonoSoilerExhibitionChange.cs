/*
 * Runs a two-state animation cycle: each frame it counts _time down, and on expiry it toggles
 * _index between 0 and 1, passes it to each exhibition plane, then restarts the countdown.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoSoilerExhibitionChange : MonoBehaviour
    {
        void Update()
        {
            _time -= Time.deltaTime;
            if (_time <= 0.0f)
            {

                _index += 1;
                if (_index > 1)
                {
                    _index = 0;
                }

                for (int i = 0; i < SoilerExhibitionPlane.Count; i++)
                {
                    SoilerExhibitionPlane[i].SetAnimChage(_index);
                }

                // SoilerExhibitioninfo must hold at least two entries, because _index reaches 1;
                // the next wait comes from the entry just switched to.
                _time = Singleton<BattleTeamMgr>.instance.SoilerExhibitioninfo[_index].ExhibitionTime;

            }
        }
    }
}
