/*
 * Gives the static asset path and object name used to locate the bookmarks window's view in
 * ui/ui_game.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	public partial class GUIMonoBookmarks : _AALBasicUIWndMono
	{
		/// <summary>
		/// 界面资源路径
		/// </summary>
		public static string assetPath
		{
			get
			{
				return "ui/ui_game";
			}
		}

		/// <summary>
		/// 界面资源对象名
		/// </summary>
		public static string objName
		{
			get
			{
				return "Win_Bookmarks";
			}
		}
	}
}
