/*
 * Drop slot for one hero position in a team. InitInfo records the slot index, team number and a
 * move component. OnDrop reads the dragged hero from GUIWndTeamEdit.DragHeroID and shows a tip
 * instead when its HeroAttackType differs from the type the general table gives for this slot.
 * Otherwise it asks BattleTeamMgr to swap the hero's current slot with this one and sets
 * DragRefresh.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUITeamDropMeMono : MonoBehaviour, IDropHandler
    {
        public void InitInfo(int _index, int _team, GUITeamDetailMoveMono _mono)
        {
            index = _index;
            team = _team;
            gUITeamDetailMoveMono = _mono;
        }
        public void OnDrop(PointerEventData eventData)
        {
            int dragHeroID = GUIWndTeamEdit.instance.DragHeroID;
            // Zero means no accepted drag, since OnBeginDrag clears it when the team cannot march.
            if (dragHeroID != 0)
            {
                RefData.General generalinfo = RefData.GeneralTable.Instance;
                int s = generalinfo.HeroAttackType(index);
                RefData.Actor actorInfo = RefData.ActorTable.ActorsByKey(dragHeroID);
                if ((sbyte)actorInfo.HeroAttackType != (sbyte)s)
                {
                    string str;
                    if (s == 1)
                    {
                        str = "ExchangeTips2";
                    }
                    else
                    {
                        str = "ExchangeTips1";
                    }
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(str));
                    return;
                }

                BattleTeamInfo info = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(team);

                int currIndex = info.GetHeroIDIndex(dragHeroID);
                // -1 means the hero is not in this team; dropping onto the hero's own slot also
                // sends no request.
                if (currIndex != -1 && currIndex != index)
                {
                    Singleton<BattleTeamMgr>.instance.RequestTeamExchange(currIndex, index, team);
                    GUIWndTeamEdit.instance.DragRefresh = true;
                }
                GUIWndTeamEdit.instance.DragHeroID = 0;
            }

        }
    }
}
