/*
 * Guild management window references: a close button, seven change buttons for name, code, flag,
 * language, the two reps and server, a mode toggle, and the objects goApply and goFree.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildManage : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildManage"; } }

		public Button btnClose;
		public Button btnChangeName;
		public Button btnChangeCode;
		public Button btnChangeFlag;
		public Button btnChangeLanguage;
		public Button btnChangePublicRep;
		public Button btnChangeInternalRep;
		public Button btnChangeServer;
		public Toggle tgMode;
		public GameObject goApply;
		public GameObject goFree;
	}
}
