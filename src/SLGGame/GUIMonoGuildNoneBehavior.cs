/*
 * Create-or-join window references: create and join toggles, a create object with name and code
 * inputs, a language button and text, a create button, a join sub-view and a close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildNoneBehavior : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildNoneBehavior"; } }

		public Toggle tgCreate;
		public Toggle tgJoin;
		public GameObject goCreate;
		public InputField inputName;
		public InputField inputCode;
		public Button btnLanguage;
		public Text txtLanguage;
		public Button btnCreate;
		public GUIMonoSubGuildJoin monoSubGuildJoin;
		public Button btnClose;
	}
}
