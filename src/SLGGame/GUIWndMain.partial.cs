/*
 * Holds the main window's state and two shorthand calls. The state covers sub-windows, the world
 * map menu, tasks, activity and timer values, the current queue item of each kind, resource pulse
 * effects and effect objects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	public partial class GUIWndMain
	{
		private GUIWndWorldMapSelect worldmapSelectWnd;
		private GUIWndPlayerInfo gUIWndPlayerInfo;
		private GUIWndMainChat mainChatWnd;
		private WCGGuiWndSprite headIcon;

		private WorldMapMenuType worldMapMenuType;
		private WorldMapMenuResType _m_vMenuType;
		private Vector2 menuPos;

		private List<Task> taskList;
		private string seniorMoveRollName;

		private ActivityGroup activityGroup;
		private int seconds;
		private int WarFeverTime;
		private int ProtectionTime;

		private int queueItemIndex;
		private int queueItemCount;
		private ArmyBuildingModel queueArmyBuildingModel;
		private ScienceItemModel queueScienceItemModel;
		private BaseBuildingModel queueBuildingModel;
		private ApparatusItemModel queueApparatusItemModel;
		private AstrologyItemModel queueAstrologyItemModel;
		private WallBuidlingModel wallBuildingModel;

		private HeartBeatScale ironHeart;
		private HeartBeatScale woodHeart;
		private HeartBeatScale stoneHeart;
		private HeartBeatScale grainHeart;

		private ManekiObj _m_vMainTaskSfx;
		private bool _m_vIsLoadMainTaskSfx;
		private ManekiObj spiedOnObj;
		private ManekiObj sfxObj;

		/// <summary>Goes back to the player's city, as the city button does.</summary>
		public void GoToMainCity()
		{
			// Passes true for all three flags of the full overload.
			GoToMainCity(true, true, true);
		}

		/// <summary>Sets the button groups for the side the main scene shows now.</summary>
		public void RefreshStage()
		{
			// Passes true when the main scene shows the player's city and false for any other
			// view.
			RefreshStage(_NORRADORBasicUIScene<WCGGUISceneMain>.instance.viewType == SLGUIViewType.MAINCITY);
		}
	}
}
