/*
 * Holds game-wide constants and shared static settings: time and ratio units, building tags, UI
 * colours as Unity Color values and as rich-text tag strings, asset paths, map and camera sizes,
 * and main/sub resource id pairs for effects. The const fields are compiled into their callers.
 * The public static fields are ordinary mutable statics that any code can reassign at runtime.
 * Several of them are initialised from the const units, so they start with the same values.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	public static class DmConstant
	{
		/// <summary>
		/// Tolerance for comparing floats, for example treating two values as equal when the
		/// absolute value of a - b is below 0.00001.
		/// </summary>
		public const float FLOAT_DEVIATION = 0.00001f;//浮点数误差


		/// <summary>
		/// A const initialiser may refer to a constant declared further down, so this order
		/// compiles: 60 × 60 = 3600 seconds per hour, × 24 = 86400 per day, and 3600 × 168 = 604800
		/// per week.
		/// </summary>
		public const int SECONDS_PERWEEK = SECONDS_PERHOUR * 168;//一周秒数
		public const int SECONDS_PERDAY = SECONDS_PERHOUR * 24;//一天秒数
		public const int SECONDS_PERHOUR = SECONDS_PERMINUTE * 60;//一小时秒数
		public const int SECONDS_PERMINUTE = 60;//一分钟秒数


		/// <summary>
		/// Basis for values stored in ten-thousandths: 2500 / 10000 = 0.25, which equals 2500 ×
		/// TenThousandRateFloat.
		/// </summary>
		public const int TenThousandRate = 10000;//万分比
		/// <summary>
		/// Precomputed reciprocal (0.0001), so callers can multiply instead of divide.
		/// </summary>
		public const float TenThousandRateFloat = 1f / TenThousandRate;
		public const int ThousandRate = 1000;//千分比
		public const float ThousandRateFloat = 1f / ThousandRate;//千分比
		public const int MillionRate = 1000000;//百万分比
		/// <summary>
		/// Declared as float, so seconds × SecToMills stays in floating point: 1.5 s gives 1500 ms.
		/// </summary>
		public const float SecToMills = 1000;//秒转毫秒
		public const int DecimalToPer = 100;//百分比

        #region 建筑
		public const string CityBuildingTagNone = "None";
		public const string CityBuildingTagNoFix = "NoFix";
		public const string CityBuildingTagTree1 = "Tree1";
		public const string CityBuildingTagTree2 = "Tree2";
		public const string CityBuildingTagTree3 = "Tree3";
		public const string CityBuildingTagStone = "Stone";



		#endregion

		/// <summary>
		/// Unity Color takes components in the range 0–1. The three-argument constructor sets alpha
		/// to 1, so every colour here is opaque.
		/// </summary>
		public static Color DmColorGray = new Color(0.53f,0.53f,0.53f,1.00f);
		public static Color DmColorWhite = new Color(1.00f,1.00f,1.00f);
		public static Color DmColorGreen = new Color(0.06f,0.62f,0.02f,1.00f);
		public static Color DmColorBlue = new Color(0.09f,0.47f,0.95f);
		public static Color DmColorPurple = new Color(0.72f,0.11f,0.7f);
		public static Color DmColorRed = new Color(0.88f,0.28f,0.28f);
		public static Color DmColorOrange = new Color(0.96f,0.45f,0.04f);
		public static Color DmColorYellow = new Color(1.00f,0.21f,0.42f);
		public static Color DmColorPower = new Color(1.0f,0.93f,0.45f);

		/// <summary>
		/// Opening rich-text colour tags in #RRGGBBAA form. Build text as DmColorStringRed + text +
		/// DmColorEnd so that each tag is closed.
		/// </summary>
		public static string DmColorStringGray = "<color=#878787FF>";
		public static string DmColorStringWhite = "<color=#FFFFFFFF>";
		public static string DmColorStringGreen = "<color=#109D06FF>";
		public static string DmColorStringBlue = "<color=#1678F2FF>";
		public static string DmColorStringPurple = "<color=#b81db3FF>";
		public static string DmColorStringRed = "<color=#E14848FF>";
		public static string DmColorStringYellow = "<color=#f6d001ff>";
		public static string DmColorStringOrange = "<color=#f4730bFF>";
		public static string DmColorEnd = "</color>";

		/// <summary>
		/// Static fields are initialised in textual order, so the colours above are already set at
		/// this point. Color is a struct, so this list and DmMapPieceSelfColor hold copies, and
		/// later reassigning DmColorRed and the others does not change them.
		/// </summary>
		public static List<Color> DmMapPieceColorList = new List<Color>(){DmColorRed,DmColorPurple,DmColorBlue,DmColorPower,DmColorOrange};
		public static Color DmMapPieceSelfColor = DmColorGreen;

        public static string RefdataPath = "refdata/game_refdata";

		public static string WorldMapGroundAssetBundlePath = "ui/map_1000.unity3d";
		public static string CommonPrefabPath = "ui/prefab_1.unity3d";
		public const string GUIGrayScaleMat = "Materials/GUIGrayScale";
		public static string[] itemFrameKeySet = new string[]{"20000||90000","20000||90010","20000||90020","20000||90030","20000||90040","20000||90050","20000||90060","20000||90070"};
		public static string[] itemShardFrameKeySet = new string[]{"20000||90001","20000||90011","20000||90021","20000||90031","20000||90041","20000||90051"};

		//英雄材质路径 

		#region 图片路径
		
		public static string ActorMatString = "actor/actor_";
		#endregion

		/// <summary>
		/// Team, slot and star limits are mutable statics rather than const, so runtime code can
		/// change them and every reader sees the new value.
		/// </summary>
		public static int MaxTeamNum = 4;//当前队伍数量
		public static int MaxPlaceNum = 6;//当前随从数量
        public static int MaxStars = 7;
		/// <summary>
		/// Each of these lists is a single shared instance, so Add or Remove on it affects every
		/// reader.
		/// </summary>
		public static List<long> InterludeBuff = new List<long>() { 1 };//引导开始buff
		public static List<long> RemoveInterludeBuff = new List<long>() { 2 };//结束引导需要移除的点位buff

		public static int PrepareView = 25;//战前视野
		public static int ShowView = 40;//步骤动画视野
		public static int CombatView = 35;//每回合视野

		/// <summary>
		/// Reuses DecimalToPer, so the value is 100.
		/// </summary>
		public static int CanWalkDeltaHeight = DecimalToPer;//地表可行走面最大误差

		public static int DeadmanID = 3302;//场内死亡模型

		/// <summary>
		/// Both dimensions reuse ThousandRate, giving a 1000 × 1000 map. MapShowWidth/Height (20 ×
		/// 20) and MapRefreshRadius (15) describe much smaller windows into it.
		/// </summary>
		public static int MapWidth = ThousandRate;//地图宽
		public static int MapHeight = ThousandRate;//地图高
		public static int MapShowWidth = 20;//地图刷新范围宽
		public static int MapShowHeight = 20;//地图刷新范围高
		public static int MapRefreshRadius = 15;//地图刷新半径
		public static int MapDataNum = 10;//地图数量

		/// <summary>
		/// The resource ids below come in main/sub pairs. The same main id, 6000, recurs for
		/// several effects with different sub ids.
		/// </summary>
		public static int MapPrefabSptMainId = ThousandRate;//每个地图上有个由材质构成的网格，
		public static int MapPrefabSptSubId = 5555;//每个地图上有个由材质构成的网格，
		public static int MapPrefabSptDecMainId = ThousandRate;//地图xpath描述文件mainId
		public static int MapPrefabSptDecSubId = 55555;//地图xpath描述文件subId

		public static int CloudSfxMainId = 6000;//资源云层特效主id
		public static int CloudSfxSubId = 1015;//资源云层特效子id

		public static int MapDangerRange = 8;//侦查边缘距离 


		//小地图缩放比率

		public static float MiniMapMaxScale = 1.8f;
		/// <summary>
		/// The scale values are ordered Min 1 &lt; Long 1.2 &lt; Middle 1.6 &lt; Max 1.8.
		/// </summary>
		public static float MiniMapMinScale = 1f;
		public static float MiniMapLongScale = 1.2f;
		public static float MiniMapMiddleScale = 1.6f;



		//世界地图固定城池
		public static List<int> WorldCityMainList = new List<int>() {26,25,27,33,35};

		//世界地图区域对应的特效源
		public static int SpiedEyeMainId = 6000;//_主要ID
		public static int SpiedEyeSubId = 1027;//_次要ID

		//世界地图上主城的特效
		public static int CityFireMainId = 6000;//_主要ID
		public static int CityFireSubId = 1042;//_次要ID

		//世界地图野怪城盾
		public static int WorldCityShieldMainId = 6000;//_主要ID
		public static int WorldCityShieldSubId = 98;//_次要ID

		//点位特效
		public static int PointInfoMainId = 10;//_主要ID
		public static int PointInfoSubId = 10;//_次要ID

		public static int ExpStive = 25;//玩家经验

		public static int BasicReelId = 58;//普通大蛐蛐 
		public static int SeniorReelId = 59;//镀金大蛐蛐 
		public static int BasicAltarReelId = 65;//祭坛阵容id

		public static int SeniorAltarReelId = 66;//祭坛阵容id 
		/// <summary>
		/// Reuses DecimalToPer, so the value is 100.
		/// </summary>
		public static int RankSystemCount = DecimalToPer;//排行榜量

		public static int TutorialMapWidth = 20;//引导地图宽度
		public static int TutorialMapHeight = 20;//引导地图高度	

		public static int OptionTutorialMainId = 6000;//选项id落位特效MainId
		public static int OptionTutorialSubId = 1023;//选项id落位特效subid
		
		public static int GuideTaskMainId = 6000;//任务点位特效MainId
		public static int GuideTaskSubId = 1039;//任务点位特效subid

		public static long  Head_Tutorial_Id = 10;//引导阶段头部配置Id（开始头注册以及任务结束选项都存在部分）
		public static long  First_Tutorial_Id = 30;//引导阶段初阶引导（出兵任务引导等）

		public static float Camera_Move_Speed = 15;//镜头移动速度

		public static int CityDefendingTroopsId = -999;
		public static int MaxSpiedOnMailNum = 10; // 侦查邮件数量限制
	}
}
