/*
 * Makes a hero entry draggable in the team edit window. OnBeginDrag asks BattleTeamMgr whether
 * team select is free to march. If it is not, it shows a tip, clears DragHeroID and leaves
 * isResponse false, so OnDrag and OnEndDrag do nothing. Otherwise it publishes heroID in
 * GUIWndTeamEdit.DragHeroID for a drop slot to read and resets DragRefresh. When the drag ends,
 * the entry returns to its saved position and hides itself if a drop set DragRefresh.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace SLGGame
{
    public partial class GUITeamDetailMoveMono : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        void Awake()
        {
            // rect is cached here because SetDraggedPosition uses it on every drag event.
            rect = gameObject.GetComponent<RectTransform>();
        }

        public void InitInfo(int _heroID, int _select)
        {
            heroID = _heroID;

            select = _select;
        }
        #region DragItem
        public void OnBeginDrag(PointerEventData eventData)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE);
            BattleTeamInfo info = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(select);
            isResponse = info.IsMarchingFree();
            if (!isResponse)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(info.GetMarchingStatusTip()));
                GUIWndTeamEdit.instance.DragHeroID = 0;
                return;
            }

            goEffect.SetActive(true);

            // Making it the last sibling draws the entry above its siblings while it is dragged.
            transform.SetAsLastSibling();
            _oldPos = transform.position;
            GUIWndTeamEdit.instance.DragHeroID = heroID;

            GUIWndTeamEdit.instance.DragRefresh = false;

        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (!isResponse)
            {
                return;
            }
            transform.position = _oldPos;

            // Unity delivers OnDrop before OnEndDrag, so DragRefresh already reflects whether a
            // drop requested an exchange.
            transform.gameObject.SetActive(!GUIWndTeamEdit.instance.DragRefresh);

            goEffect.SetActive(false);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!isResponse)
            {
                return;
            }

            SetDraggedPosition(eventData);
        }
        /// <summary>
        /// 拖拽移动
        /// </summary>
        /// <param name="eventData"></param>
        private void SetDraggedPosition(PointerEventData eventData)
        {
            Vector3 globalMousePos;
            // The entry moves only when the pointer projects onto the rectangle's plane; otherwise
            // it stays where it was.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rect, eventData.position, eventData.pressEventCamera, out globalMousePos))
            {
                rect.position = globalMousePos;
            }
        }
        #endregion
    }
}
