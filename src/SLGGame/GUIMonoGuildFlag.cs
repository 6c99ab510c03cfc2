/*
 * Gathers the flag window's references: a flag preview, three containers of one type for frame,
 * color and icon, close, confirm and random buttons, and a cost object with its text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildFlag : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildFlag"; } }

		public GUIMonoSubGuildFlag subGuildFlag;
		public GUIMonoGuildFlagContainer containerFrame;
		public GUIMonoGuildFlagContainer containerColor;
		public GUIMonoGuildFlagContainer containerIcon;
		public Button btnClose;
		public Button btnSure;
		public Button btnRandom;
		public GameObject goCost;
		public Text txtCost;
	}
}
