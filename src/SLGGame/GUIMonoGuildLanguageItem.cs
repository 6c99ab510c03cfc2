/*
 * One selectable language entry: a select button and its name text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildLanguageItem : _AALBasicUIWndMono
	{
		public Button btnSelect;
		public Text txtName;
	}
}
