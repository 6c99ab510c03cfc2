/*
 * Shows tip windows and places popups beside a tapped element. ShowItemDetail and ShowItemTips
 * look up the localized name and description of an item or skill row. They pass the text, the
 * tapped element's RectTransform and a side to the shared item tool-tip window. ShowPopupWnd moves
 * a popup itself, using the two rects' sizes and the side's direction.
 */
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Tips beside what was tapped: an item's name and description, a skill's, or any popup placed against a target.
	/// </summary>
	public class ItemToolTips : Singleton<ItemToolTips>
	{
		public void ShowItemDetail(GUIWndBackpackItem _item)
		{
			// A cell with no item data shows nothing, but a cell with no window still shows its
			// tip, with a null anchor.
			if (null == _item || null == _item.ItemData)
			{
				return;
			}
			Item itemRef = _item.ItemData.itemRef;
			SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>.instance.ShowTip(SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey),
				SLGLanguageSqlite.instance.GetLanguage(itemRef.Des), null == _item.wnd ? null : _item.wnd.GetComponent<RectTransform>(), UGUISide.Top);
		}

		public void ShowItemTips(Button _target, UGUISide _side, SkillLevel _skill)
		{
			SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>.instance.ShowTip(SLGLanguageSqlite.instance.GetLanguage(_skill.Name),
				SLGLanguageSqlite.instance.GetLanguage(_skill.Desc), null == _target ? null : _target.GetComponent<RectTransform>(), _side);
		}

		/// <summary>
		/// Moves _popup beside _target on _side (edge to edge); _keepInParent pulls it back inside its parent's rect.
		/// </summary>
		public void ShowPopupWnd(RectTransform _popup, RectTransform _target, UGUISide _side, bool _keepInParent)
		{
			if (null == _popup || null == _target)
			{
				return;
			}
			Vector2 dir = _dir(_side);
			// Half of both sizes added together puts the two rects edge to edge; for example, a
			// 200x80 target at (100,50) with a 300x120 popup on Right gives dir (1,0), half
			// (250,100) and pos (350,50).
			Vector2 half = (_target.rect.size + _popup.rect.size) * 0.5f;
			Vector3 pos = _target.position + new Vector3(dir.x * half.x, dir.y * half.y, 0f);
			if (_keepInParent)
			{
				RectTransform parent = _popup.parent as RectTransform;
				if (null != parent)
				{
					// The room is how far the popup's center may move from the parent's center;
					// for an 800-wide parent and a 300-wide popup, x stays within center ±250, and
					// a popup larger than its parent is pinned to the center.
					Vector2 room = (parent.rect.size - _popup.rect.size) * 0.5f;
					Vector3 center = parent.position;
					pos.x = Mathf.Clamp(pos.x, center.x - Mathf.Max(0f, room.x), center.x + Mathf.Max(0f, room.x));
					pos.y = Mathf.Clamp(pos.y, center.y - Mathf.Max(0f, room.y), center.y + Mathf.Max(0f, room.y));
				}
			}
			_popup.position = pos;
		}

		private static Vector2 _dir(UGUISide _side)
		{
			switch (_side)
			{
				case UGUISide.Bottom: return new Vector2(0f, -1f);
				// Corner sides use both halves, so the popup touches the target corner to corner.
				case UGUISide.BottomLeft: return new Vector2(-1f, -1f);
				case UGUISide.BottomRight: return new Vector2(1f, -1f);
				case UGUISide.Left: return new Vector2(-1f, 0f);
				case UGUISide.Right: return new Vector2(1f, 0f);
				case UGUISide.Top: return new Vector2(0f, 1f);
				case UGUISide.TopLeft: return new Vector2(-1f, 1f);
				case UGUISide.TopRight: return new Vector2(1f, 1f);
				// An unknown side gives no offset, which centers the popup on the target.
				default: return Vector2.zero;
			}
		}
	}
}
