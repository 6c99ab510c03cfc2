/*
 * Shows one soldier's animated sprite. InitSoilderInfo caches the sprite components, picks the
 * soldier's model and material from SoilderModelList, then plays the animation for the stored
 * index. SetAnimChage later switches to another index's animation.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoSoilerExhibitionItem : MonoBehaviour
    {
        public void SetAnimChage(int _index)
        {
            _m_Index = _index;

            // 过滤掉未配置数值
            if (_m_SoilderID != 0)
            {
                WCGSOModel model = _curModel;
                var anim = model.GetAnim(Singleton<BattleTeamMgr>.instance.SoilerExhibitioninfo[_index].EWCGActorState, Singleton<BattleTeamMgr>.instance.SoilerExhibitioninfo[_index].EWCGAnimDirection);
                // The key combines soldier and state, e.g. ID 1203 with index 1 gives 120301, so
                // each pair gets its own animation entry.
                long animKey = _m_SoilderID * 100 + _index;
                _actorAnim.AddAnimation(animKey, anim.frameTime, anim.spriteList, true);
                _actorAnim.Play(animKey);
            }

        }
        void SetSpriteRenderer(int _soilderID)
        {
            for (int i = 0; i < SoilderModelList.Count; i++)
            {
                // The first matching entry wins; with no match, _curModel and the material keep
                // their previous values.
                if (_soilderID == SoilderModelList[i].SoilderID)
                {
                    _curModel = SoilderModelList[i].SoilderModel;
                    _spriteRenderer.material = SoilderModelList[i].SoilderMaterial;
                    break;
                }
            }
        }
        public void InitSoilderInfo(int _soilderID)
        {
            _m_SoilderID = _soilderID;
            if (_actorAnim == null)
            {
                _actorAnim = GetComponent<WCGSpriteAnim>();
            }
            if (_spriteRenderer == null)
            {
                _spriteRenderer = GetComponent<SpriteRenderer>();
            }
            // The model must be chosen first, because SetAnimChage reads _curModel.
            SetSpriteRenderer(_soilderID);
            SetAnimChage(_m_Index);

        }

    }
}
