/*
 * Guild join page: a name input, a language label with its picker button, a search button and the
 * grid of guilds.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildJoin : _AALBasicUIWndMono
	{
		public InputField inputName;
		public Text inputLang;
		public GUIMonoGuildJoinGrid monoJoinGrid;
		public Button btnSearch;
		public Button btnInputLang;
	}
}
