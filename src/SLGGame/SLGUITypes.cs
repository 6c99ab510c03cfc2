/*
 * Collects the game's shared enums and small interfaces: UI view and lock tags, timers, message
 * ids, world map and city states, team and strength kinds, mail subtypes, and the tutorial
 * trigger, condition and effect codes. The file holds no state and no logic. Every enum is a plain
 * value tag, and every interface is a contract whose behaviour lives in its implementers. Most
 * enums give each member an explicit number, so their values stay fixed when members are moved.
 * Where members are left unnumbered, values follow declaration order, so inserting or moving one
 * shifts every later value.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
namespace SLGGame
{
    /// <summary>
    /// Int-backed UI view ids with contiguous values from 0 to 28; a field that is never assigned
    /// reads NONE. The numbers do not line up with SLGLockFuncType: HERO is 4 here but 3 there, and
    /// TEAM is 6 here but 5 there, so casting the integer of one to the other lands on the wrong
    /// member.
    /// </summary>
    public enum SLGUIViewType
    {
        NONE = 0,
        LOGIN = 1,
        MAINCITY = 2,
        WORLDMAP = 3,
        HERO = 4,
        HERO_INFO = 5,
        TEAM = 6,
        TEAM_EXPEDITION = 7,
        GuildNone = 8,
        GUILD = 9,
        BACKPACK = 10,
        TASK = 11,
        GUIDETASK = 12,
        SHOP = 13,
        BARRACKS = 14,
        CHAPTER = 15,
        ARENA = 16,
        ARMYBUILDING = 17,
        ASTROLOGY = 18,
        DUNGEONINFO = 19,
        BUILDINGUP = 20,
        ALTAR = 21,
        BATTLERESULT = 22,
        PLAYER_DETAIL = 23,
        BUILDING_CREATE = 24,
        BUILDING_UPGRADER = 25,
        BATTLE = 26,
        TUTORIAL = 27,
        LOADING = 28,
    }

    /// <summary>
    /// Splits scenes into the UI scene (1) and the TD scene (2), with NONE (0) as the default.
    /// </summary>
    public enum SLGSceneType
    {
        NONE = 0,
        UI_SCENE = 1,
        TD_SCENE = 2,
    }

    /// <summary>
    /// A single discard() contract. It has the same shape as SLGResCoreInterface but is a separate
    /// type, so a class is usable as either one only if it declares that interface.
    /// </summary>
    public interface SLGResCacheInterface
    {
        void discard();
    }

    /// <summary>
    /// Matches SLGResCacheInterface member for member; a cast between the two succeeds only for
    /// objects that implement both.
    /// </summary>
    public interface SLGResCoreInterface
    {
        void discard();
    }

    /// <summary>
    /// ARMYBUILDING is the last explicitly numbered member, at 14. Every member after it takes its
    /// number from its position, so DUNGEON_NORMAL is 15, BUILDING_CREATE is 18 and SELECT_HERO is
    /// 27.
    /// </summary>
    public enum SLGLockFuncType
    {
        NONE = 0,
        /// <summary>
        /// 主基地
        /// </summary>
        MAINCITY = 1,
        /// <summary>
        /// 世界
        /// </summary>
        WORLDMAP = 2,
        /// <summary>
        /// 英雄
        /// </summary>
        HERO = 3,
        /// <summary>
        /// HERO_INFO and TEAM sit one below their SLGUIViewType values, while GuildNone and GUILD
        /// sit two below, because this enum has no TEAM_EXPEDITION.
        /// </summary>
        HERO_INFO = 4,
        TEAM = 5,
        GuildNone = 6,
        GUILD = 7,
        /// <summary>
        /// 背包
        /// </summary>
        BACKPACK = 8,
        /// <summary>
        /// 普通任务
        /// </summary>
        TASK = 9,
        /// <summary>
        /// 新手任务
        /// </summary>
        GUIDETASK = 10,
        /// <summary>
        /// 商店
        /// </summary>
        SHOP = 11,
        /// <summary>
        /// 邮件
        /// </summary>
        MAIL = 12,
        /// <summary>
        /// 远征
        /// </summary>
        DUNGEON = 13,
        /// <summary>
        /// 士兵
        /// </summary>
        ARMYBUILDING = 14,

        /// <summary>
        /// Implicitly 15. Adding, removing or moving any member from here down renumbers every
        /// member after it, which changes any value already kept as an integer.
        /// </summary>
        DUNGEON_NORMAL,

        DUNGEON_ELITE,

        PLAYER_DETAIL,

        /// <summary>
        /// 建设菜单
        /// </summary>
        BUILDING_CREATE,

        /// <summary>
        /// Implicitly 19, one after BUILDING_CREATE at 18.
        /// </summary>
        BUILDING_UPGRADER,

        /// <summary>
        /// 造兵建议菜单
        /// </summary>
        BUILDING_SELECT_BARRACKS,

        /// <summary>
        /// 祭坛建设菜单
        /// </summary>
        BUILDING_SELECT_ALTAR,

        /// <summary>
        /// Implicitly 22, following BUILDING_SELECT_BARRACKS at 20 and BUILDING_SELECT_ALTAR at 21.
        /// </summary>
        BUILDING_SELECT_MARKET,

        BUILDING_SELECT_FARM,

        /// <summary>
        /// 资源建筑补资源菜单
        /// </summary>
        BUILDING_SPEEDUP,

        /// <summary>
        /// 建设建筑确认菜单
        /// </summary>
        BUILIDNG_CREATE_CONFIRM,

        /// <summary>
        /// 建设建筑功能
        /// </summary>
        BUILDING_FUNCTION,

        /// <summary>
        /// Ends the list at 27, which is ARMYBUILDING's 14 plus its thirteenth place after it.
        /// </summary>
        SELECT_HERO,
    }

    /// <summary>
    /// The Obsolete attribute flags every use of this enum with a warning but does not stop the
    /// build; the members keep their values 0 to 2.
    /// </summary>
    [Obsolete("此类型弃用,使用SlgUIMgr控制UI上下文")]
    public enum WindowObjType
    {
        None = 0,
        Show = 1,
        Hide = 2,
    }


    /// <summary>
    /// Marching-view callback contexts numbered 0 to 7, with None as the zero default.
    /// </summary>
    public enum ViewMarchingType
    {
        None = 0,
        DefaultCallBack = 1,
        ResCallBack = 2,
        CityCallBack = 3,
        WorldCityCallBack = 4,
        FightLevel = 5,
        MyCityWallInfo = 6,
        Visit = 7,
    }

    /// <summary>
    /// Login view states with explicit values 0 to 8; DEFAULT is zero, the value an unassigned
    /// field holds.
    /// </summary>
    public enum UEWCGUISceneLoginViewEnum
    {
        DEFAULT = 0,
        ACCOUNT_SELECT = 1,
        INPUT_ACCOUNT = 2,
        LOGINING = 3,
        SDK_INIT = 4,
        SDK_LOGIN = 5,
        LOGINSUC = 6,
		SDK_LOGIN_TEST = 7,
        LOGIN_FAIL = 8,
    }

    /// <summary>
    /// Chooses what a team edit targets: Hero (1) or Ordnance (2). None (0) is the default.
    /// </summary>
    public enum TeamEditType
    {
        None = 0,

        Hero = 1,

        Ordnance = 2,
    }

    /// <summary>
    /// Speed-up window kinds numbered 0 to 8, with None as the zero default.
    /// </summary>
    public enum SpeedWinType
    {
        None = 0,
        BuildingSpeed = 1,
        ScienceSpeed = 2,
        AtrologySpeed = 3,
        ApparatusSpeed = 4,
        RecruitOrCureSpeed = 5,
        WallRecoverSpeed = 6,
        ForgeSpeed = 7,
        PubTaskSpeed = 8,
    }

    /// <summary>
    /// Timer kinds with explicit, contiguous values 0 to 27; the next free number is 28.
    /// </summary>
    public enum TimerTypeEnum
    {
        NONE = 0,
        BLDG_UPGRADE = 1,
        BARRACKS_RECRUIT = 2,
        HOSPITAL_CURE = 3,
        BLDG_BUILD = 4,
        WORLD_RESOURCE_COLLECT = 5,
        GOLD_MINE_PRODUCE = 6,
        WOOD_PRODUCE = 7,
        STONE_PRODUCE = 8,
        IRON_PRODUCE = 9,
        GRAIN_PRODUCE = 10,
        Energy_Restore = 11,
        WarToken_Restore = 12,
        HuntToken_Restore = 13,
        CityOpenShield = 14,
        Ordnance_ApparatusUp = 15,
        Castle_Prosperity = 16,
        Institute_Study = 17,
        PetSchool_AstologyUp = 18,
        CityWall_CrystalStore = 19,
        CityWall_WallMHPStore = 20,
        Fight_Fanatic = 21,
        Item_Buff = 22,
        EquipForging = 23,
        PubTask = 24,
        MonthGiftReward = 25,
        CastleLvGift = 26,
        CastleFire = 27,
    }

    /// <summary>
    /// Message ids with explicit values running without gaps from None (0) to Update_Arena_Bronze
    /// (243). Each member is numbered by hand, so a new id needs an unused number such as 244.
    /// Reusing a number makes two names the same value, and comparisons can then no longer tell
    /// them apart.
    /// </summary>
    public enum SlgMsgType
    {
        None = 0,
        UPDATE = 1,
        TimerInSecond = 2,
        ON_PLAYER_INFO_CHANGE = 3,
        RECEIVE_PROTOCOL = 4,
        GET_KEY_DOWN_ENTER = 5,
        UPDATE_NOTICE = 6,
        UPDATE_ITEM_DETAILS = 7,
        UPDATE_ITEM_MERGE = 8,
        ON_GRADES_INFO_UPDATE = 9,
        UPDATE_PLAYER_STRENGTH = 10,
        UPDATE_PLAYER_POWER = 11,
        ON_PLAYER_STATE_CHANGE = 12,
        UPDATE_STAGE_VIEW = 13,
        UPDATE_LANGUAGE = 14,
        CITYBUILD_FIXBUILDING = 15,
        SELECT_REQUIRE_BUILDING = 16,
        CREATE_BUILDING_CALLBACK = 17,
        UPGRADE_BUILDING_CALLBACK = 18,
        BUILDING_LEVEL_CHANGE = 19,
        CANCEL_UPGRADEBUILDING_CALLBACK = 20,
        REFRESH_APPARATUS_CALLBACK = 21,
        UPGRADE_APPARATUS_CALLBACK = 22,
        CANCEL_APPARATUS_CALLBACK = 23,
        REFRESH_SCIENCE_CALLBACK = 24,
        UPGRADE_SCIENCE_CALLABCK = 25,
        CANCEL_SCIENCE_CALLBACK = 26,
        REFRESH_ASTROLOGY_CALLBACK = 27,
        UPGRADE_ASTROLOGY_CALLABCK = 28,
        CANCEL_ASTROLOGY_CALLABCK = 29,
        MANAGE_BUILDING_CALLBACK = 30,
        CANCEL_MANAGE_BUILDING_CALLBACK = 31,
        LOAD_MAP_END = 32,
        SPEED_BUILDING_CALLBACK = 33,
        SPEED_RECRUITORCURE_CALLBACK = 34,
        SPEED_APPARATUS_CALLBACK = 35,
        SPEED_SCIENCE_CALLBACK = 36,
        SPEED_ASTROLOGY_CALLBACK = 37,
        SPEED_WALLHP_CALLBACK = 38,
        SPEED_CRYSTALL_CALLBACK = 39,
        SPEED_FORGE_CALLBACK = 40,
        SPEED_PUBTASK_CALLBACK = 41,
        MOVE_CAMERABUILDING_CALLBACK = 42,
        UPDATE_ARMYQUEUE_CALLBACK = 43,
        UPGRADE_WALLINFO_CALLBACK = 44,
        UPGRADE_PROSPERITY_CALLBACK = 45,
        UPGRADE_TALENT_CALLBACK = 46,
        RESET_PLAYERECONOMICSSKILL_CALLBACK = 47,
        RESET_PLAYERESTRATEGYSKILL_CALLBACK = 48,
        RECHANGE_HEADICON_CALLBACK = 49,
        UPDATE_MAIN_OPENED = 50,
        UPDATE_LEVELUPWIN_CLOSED = 51,
        UPDATE_CITY_FIRE_CALLBACK = 52,
        UPDATE_CITY_FIRE = 53,
        MOVE_CAMERA_FOCUS_DOWN = 54,
        CITYMAP_UNLOCK_STATE_CHANGE = 55,
        /// <summary>
        /// Currency update ids run from 56 to 72. Gold, iron, wood, stone and grain each have a
        /// pair: the plain id and an _S variant one higher, for example GOLD at 57 and GOLD_S at
        /// 58.
        /// </summary>
        UPDATE_CURRENCY_DIAMOND = 56,
        UPDATE_CURRENCY_GOLD = 57,
        UPDATE_CURRENCY_GOLD_S = 58,
        UPDATE_CURRENCY_IRON = 59,
        UPDATE_CURRENCY_IRON_S = 60,
        UPDATE_CURRENCY_WOOD = 61,
        UPDATE_CURRENCY_WOOD_S = 62,
        UPDATE_CURRENCY_STONE = 63,
        UPDATE_CURRENCY_STONE_S = 64,
        UPDATE_CURRENCY_GRAIN = 65,
        UPDATE_CURRENCY_GRAIN_S = 66,
        UPDATE_CURRENCY_HEROSTIVE = 67,
        UPDATE_CURRENCY_WarToken = 68,
        UPDATE_CURRENCY_HuntToken = 69,
        UPDATE_CURRENCY_Energy = 70,
        UPDATE_CURRENCY_GUILDCURRENCY = 71,
        UPDATE_CURRENCY_MEDAL = 72,
        CHANGE_BUILDING_BUBBLE = 73,
        COLLECT_RESOURCES_NOTIFY = 74,
        UPGRADE_RESOURCESOUTPUT_CALLBACK = 75,
        UPGRADE_WALLHPOUTPUT_CALLBACK = 76,
        UPGRADE_CRYSTALOUTPUT_CALLBACK = 77,
        UPGRADE_RECOVERSTATE_CALLBACK = 78,
        SELECT_HERO_CHANGE = 79,
        SELECT_TEAM_CHANGE = 80,
        UPDATE_HERO_LEVEL = 81,
        UPDATE_HERO_STARLEVEL = 82,
        UPDATE_TEAMTROOPS_CHANGE = 83,
        UPDATE_HERO_ACTIVE = 84,
        UPDATE_HERO_RUNELIST = 85,
        UPDATE_HERO_EQUIP_DETAIL = 86,
        UPDATE_EQUIP_INFO = 87,
        UPDATE_EQUIP_LIST_DEL = 88,
        UPDATE_ARTIFACT_FORGE = 89,
        UPDATE_ARTIFACT_FORGE_END = 90,
        UPDATE_ARTIFACT_UPGRADE = 91,
        UPDATE_BOOKMARK = 92,
        UPDATE_PLAYER_LEVELUP = 93,
        UPDATE_PLAYER_VIPLEVELUP = 94,
        UPDATE_PLAYER_CITYPOS = 95,
        UPDATE_PLAYER_GUILD_CHANGE = 96,
        GET_OTHERPLAYER_INFO = 97,
        GET_NAMEPLAYER_INFO = 98,
        UPDATE_CREATE_NAME = 99,
        UPDATE_NAME_CHECK = 100,
        UPDATE_PLAYER_BIND = 101,
        GET_RES_INFO = 102,
        GET_PLAYER_PROSPERITY = 103,
        DONE_MOVE_WORLDMAPCAMERA = 104,
        DONE_SIMULATE_MONSTER = 105,
        DONE_SIMULATE_RESOURCE = 106,
        UPDATE_SPYON = 107,
        UPDATE_SPIEDON = 108,
        UPDATE_USER_BESPIED = 109,
        UPDATE_RESOURCE_BESPIED = 110,
        UPDATE_WORLDCITY_CITYINFO = 111,
        UPDATE_WORLDCITY_GRIDINFO = 112,
        UPDATE_WORLDCITY_WALLDURABLE = 113,
        UPDATE_WORLDCITY_STATE = 114,
        UPDATE_WORLDCITY_RANK = 115,
        GET_WORLDCITY_INFO = 116,
        UPDATE_MINIMAP_SCALE = 117,
        UPDATE_WORLDCITY_STATETYPE = 118,
        UPDATE_WORLDCITY_AWARD = 119,
        UPDATE_SERVER_KING = 120,
        UPDATE_PLAYER_TITLE = 121,
        UPDATE_GUILD_TITLE = 122,
        UPDATE_COUNTRY_ANNOUCE = 123,
        UPDATE_SEARCH_PLAYER = 124,
        UPDATE_MARCH_FIGHTSFX = 125,
        UPDATE_MARCH_START = 126,
        UPDATE_MARCH_STAGECHG = 127,
        UPDATE_MARCH_SPEEDCHG = 128,
        UPDATE_MARCH_SHOWSTART = 129,
        UPDATE_MARCH_MYSTAGECHG = 130,
        UPDATE_MARCH_MYSPEEDCHG = 131,
        UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE = 132,
        UPDATE_MARCH_COLLECTIONCHG = 133,
        UPDATE_MARCH_MYCANCELCHG = 134,
        UPDATE_MARCH_SHIELDSTATECHG = 135,
        UPDATE_MARCH_DELETE = 136,
        UPDATE_MARCH_DELETEALL = 137,
        UPDATE_MARCH_INVADE = 138,
        GET_MARCH_INVADE = 139,
        UPDATE_SKILL_RELEASE = 140,
        UPDATE_MAIL_ALL = 141,
        UPDATE_MAIL_MAINTYPE = 142,
        UPDATE_MAIL_UNREADNUM = 143,
        UPDATE_MAIL_READ = 144,
        UPDATE_MAIL_Collect = 145,
        UPDATE_MAIL_RecReward = 146,
        ON_ADD_MAIL = 147,
        UPDATE_CHAT_ALL = 148,
        UPDATE_CHAT_Channel = 149,
        UPDATE_CHAT_REDICON = 150,
        UPDATE_CHAT_WORLDTIME = 151,
        UPDATE_TEAM_SOLIDERSELECTCHG = 152,
        UPDATE_TEAM_SOLIDERALLSELECTCHG = 153,
        UPDATE_TEAM_ARRANGESELECT = 154,
        UPDATE_TEAM_ORDNANCECHG = 155,
        UPDATE_TEAM_SINGLESOLIDER = 156,
        UPDATE_TEAM_ASTROLOGYSELECT = 157,
        UPDATE_TEAM_FIGHTPOWER = 158,
        UPDATE_TEAM_PLAYERFIGHTPOWER = 159,
        UPDATE_TEAM_ASTROLOGYCHGONE = 160,
        UPDATE_TEAM_ASTROLOGYCHGTWO = 161,
        UPDATE_HALO_SELECTCHG = 162,
        UPDATE_TEAM_REFRESHMYGARRISON = 163,
        UPDATE_TEAM_SELECTBATTLESLOT = 164,
        UPDATE_TEAM_SELECTBATTLEAPPARATUS = 165,
        UPDATE_TEAM_OPENBATTLEAPPARATUS = 166,
        UPDATE_TEAM_SELECTOPENBATTLE = 167,
        UPDATE_TEAM_SELECTCLOSEDBATTLE = 168,
        UPDATE_TEAM_TEAMINTOBATTLE = 169,
        UPDATE_TEAM_TEAMOUTBATTLE = 170,
        UPDATE_SHOP_REFRESHTIMES = 171,
        UPDATE_SHOP_REFRESHDIATIMES = 172,
        UPDATE_SHOP_GOODSLIST = 173,
        UPDATE_SHOP_GOODS = 174,
        UPDATE_SHOP_LOCK = 175,
        UPDATE_SHOP_REDICON = 176,
        UPDATE_SHOP_MERCHANTMAN = 177,
        UPDATE_CREATE_GUILD_FLAG = 178,
        UPDATE_CREATE_GUILD_LANG = 179,
        UPDATE_GUILD_INTERAL_ANN = 180,
        UPDATE_GUILD_EXTERAL_ANN = 181,
        UPDATE_GUILD_APPLY_MODE = 182,
        UPDATE_GUILD_APPLY_MEMBER_LIST = 183,
        UPDATE_GUILD_MEMBER_LIST = 184,
        UPDATE_GUILD_JOB_CHANGE = 185,
        UPDATE_GUILD_HELP_LIST = 186,
        UPDATE_GUILD_PROSPERITY = 187,
        GUILD_ENTER = 188,
        GUILD_EXIT = 189,
        GUILD_UPDATE_JOIN = 190,
        GUILD_APPLYED = 191,
        GUILD_APPLYED_CANCEL = 192,
        GUILD_INVITE_REJECT = 193,
        GUILD_INVITE = 194,
        GUILD_UPDATE_CITY_UPGRADE = 195,
        GUILD_UPDATE_DAILYTASK = 196,
        GUILD_UPDATE_DAILYTASKREC = 197,
        GUILD_CHECK_INFO = 198,
        UPDATE_GUILD_PUBTASK = 199,
        UPDATE_GUILD_PUBTASK_ADD = 200,
        UPDATE_HERO_SELECTED_ADD = 201,
        UPDATE_HERO_SELECTED_DEL = 202,
        TimerCompleted = 203,
        UPDATE_SETJOB_LIST = 204,
        UPDATE_BUFF_ADDTIME = 205,
        UPDATE_BUFF_TIME = 206,
        UPDATE_COUNT = 207,
        UPDATE_LEVEL_CHALLENGE_TIMES = 208,
        UPDATE_GET_CHAPTER_REWARDS = 209,
        UPDATE_DAILY_REFRESH_VALUE_CHANGED = 210,
        UPDATE_DAILY_REFRESH_RESET = 211,
        UPDATE_TASK = 212,
        UPDATE_MAINLINE_TASK = 213,
        UPDATE_ACTIVITY_TASK = 214,
        UPDATE_GUIDE_TASK = 215,
        UPDATE_TASK_BOX = 216,
        UPDATE_TASK_ACTIVITY = 217,
        UPDATE_MAIN_TASK_RECIEVE = 218,
        UPDATE_DRAW = 219,
        SELECT_REFMAPOBJECT = 220,
        UPDATE_FIGHT_START = 221,
        UPDATE_REPORT_START = 222,
        ACTIVITY_ADD = 223,
        ACTIVITY_DEL = 224,
        ACTIVITY_INFERNAL = 225,
        ACTIVITY_SINGLE = 226,
        ACTIVITY_HUNT = 227,
        /// <summary>
        /// Tutorial control messages take 228 to 234 and further tutorial events take 236 to 239,
        /// with RANK_SYSTEM at 235 between the two ranges.
        /// </summary>
        TRIGGER_TUTORIAL = 228,
        SET_TUTORIAL_DONE = 229,
        COMPLETE_ALL_TUTORIAL = 230,
        RESET_ALL_TUTORIAL = 231,
        QUIT_CURRENT_TUTORIAL = 232,
        CONTROL_TUROTIAL_SETP = 233,
        TUTORIAL_DEAL_NEXT_STEP_BUTTON = 234,
        RANK_SYSTEM = 235,
        TUTORIAL_FILL_ENERGY = 236,
        TUTORIAL_ASTROLOGY_AVALIBLE = 237,
        TUTORIAL_ENTER_ADVENTURE = 238,
        TUTORIAL_END_ADVENTURE = 239,
        UI_CLICK = 240,
        FORCEOFFLINENOTICE = 241,
        RECONNECTED = 242,
        Update_Arena_Bronze = 243,
    }

    /// <summary>
    /// Read-only map queries with getters only and no setters: dimensions, heights, and walkable
    /// and viewable tests for a cell. Heights at grid points come back as short, while getPosHeight
    /// works in float coordinates and returns a float.
    /// </summary>
    public interface _IDLBasicMapData
    {//for walkable
        /// <summary>
        /// Integer map dimensions exposed as getters only, so this interface offers no way to
        /// resize the map.
        /// </summary>
        int mapWidth { get; }
        int mapLength { get; }
        /// <summary>
        /// Two overloads: one takes a DLMapPos, the other separate int coordinates. Both return a
        /// short height.
        /// </summary>
        short getPointHeight(DLMapPos _pos);
        short getPointHeight(int _x, int _y);
        /// <summary>
        /// Takes float coordinates plus the integers _endX and _endZ, and returns a float height
        /// rather than the short that getPointHeight returns.
        /// </summary>
        float getPosHeight(float _x, float _y, int _endX, int _endZ);
        /// <summary>
        /// Answers for cell (_x, _y) given a source height, an int weight, an EnumMoveType and a
        /// flag to ignore collisions. viewable takes the same inputs without the weight and without
        /// the flag.
        /// </summary>
        bool walkable(int _x, int _y, short _srcHeight, int _weight, RefData.EnumMoveType _moveType, bool _ignoreCollide);
        bool viewable(int _x, int _y, short _srcHeight, RefData.EnumMoveType _moveType);
    }

    /// <summary>
    /// Fills UnityEngine.UI.Text fields from flatbuffer data in two parts. Part one takes an extra
    /// index argument that part two does not.
    /// </summary>
    public interface _BuildingInfoWndInterface
    {
        void setPartOneContentInfo(IFlatbufferObject data, UnityEngine.UI.Text contextTxt, int i, int index);
        void setPartTwoContentInfo(IFlatbufferObject data, UnityEngine.UI.Text contextTxt, int i);
    }

    /// <summary>
    /// Random receives both an int range and a long timeline value; the interface leaves it to
    /// implementers how these two map to the returned int.
    /// </summary>
    public interface _IWCGRndMaker
    {
        int Random(int _range, long _timeline);
    }

    #region WorldMap
    /// <summary>
    /// What a world map menu was opened on: Space, Monster, Resource, PlayerCity or WorldCity,
    /// numbered 1 to 5, with None as 0.
    /// </summary>
    public enum WorldMapMenuResType
    {
        None = 0,
        Space = 1,
        Monster = 2,
        Resource = 3,
        PlayerCity = 4,
        WorldCity = 5,
    }

    /// <summary>
    /// None (0) or one of two menu modes, each with an explicit value.
    /// </summary>
    public enum WorldMapMenuType
    {
        None = 0,
        /// <summary>
        /// 世界编辑菜单
        /// </summary>
        Menu = 1,
        /// <summary>
        /// 移动到指定位置
        /// </summary>
        MoveCertain = 2,
    }

    /// <summary>
    /// Resource point states with explicit values; None (0) is the default.
    /// </summary>
    public enum WorldMapResState
    {
        None = 0,
        /// <summary>
        /// 我自己采集的资源点
        /// </summary>
        Mine = 1,
        /// <summary>
        /// 我联盟采集的资源点
        /// </summary>
        Guild = 2,
        /// <summary>
        /// 敌人联盟采集的资源点
        /// </summary>
        Enemy = 3,
    }
    #endregion

    /// <summary>
    /// 越靠后face映射越大
    /// </summary>
    public enum UGUISide
    {
        /// <summary>
        /// Members carry no explicit numbers, so each takes its declaration position: Bottom is 0,
        /// Left 3, Center 4 and TopRight 8. Reordering them changes both the values and the
        /// ordering they express.
        /// </summary>
        Bottom,
        BottomLeft,
        BottomRight,
        Left,
        /// <summary>
        /// Center is 4, the middle of the nine values, with Bottom, BottomLeft, BottomRight and
        /// Left below it and the other four above it.
        /// </summary>
        Center,
        Right,
        Top,
        TopLeft,
        TopRight,
    }
    #region 城墙UI
    public interface _IWCGMesItem
    {
        void showMes();
    }
    /// <summary>
    /// Starts at HelpDefense = 0 and has no None member, so a field left at its default already
    /// means HelpDefense.
    /// </summary>
    public enum WallItemType
    {
        HelpDefense = 0,
        MyselfDefense = 1,
        WallDurable = 2,
    }
    #endregion

    #region WorldCity

    /// <summary>
    /// 世界城市按钮类型
    /// </summary>
    public enum WorldCityBattleType
    {
        /// <summary>
        /// None (0), Fight (1) or Truce (2). Truce also appears in WorldCityState, but there it has
        /// the value 4.
        /// </summary>
        None = 0,
        Fight = 1,
        Truce = 2,
    }

    /// <summary>
    /// Normal is 0, so an unassigned field reads as Normal rather than as a separate empty state.
    /// Truce here is 4, not 2 as in WorldCityBattleType.
    /// </summary>
    public enum WorldCityState
    {
        Normal = 0,
        Battle = 1,
        Safe = 2,
        Close = 3,
        Truce = 4,
    }
    #endregion

    #region FaceCamera
    /// <summary>
    /// setRotation takes a UnityEngine Quaternion, which is why this file needs the UnityEngine
    /// import.
    /// </summary>
    public interface _IFaceCamera
    {
        void setRotation(Quaternion _rotation);
    }
    #endregion

    #region FightLevel
    /// <summary>
    /// DPS is 0 and there is no None member, so the default value is DPS.
    /// </summary>
    public enum StatisticsType
    {
        /// <summary>
        /// 输出
        /// </summary>
        DPS = 0,
        /// <summary>
        /// 治疗
        /// </summary>
        CURE = 1,
        /// <summary>
        /// 承受伤害
        /// </summary>
        BRUISE = 2,
    }
    #endregion

    public enum WorldShieldType
    {
        None = 0,
        /// <summary>
        /// 防御开罩
        /// </summary>
        Open = 1,
    }

    /// <summary>
    /// Starts at UnReach = 0, so a status left at its default reads as not yet claimable. The
    /// values rise to 2 as the task moves through the claim states.
    /// </summary>
    public enum TaskStatusType
    {
        //不能领取
        UnReach = 0,
        //可以领取
        Reach = 1,
        //已经领取
        Recieved = 2,
    }

    /// <summary>
    /// Explicit, contiguous values from None (0) to JoinTheAlliance_Explain (26); the next free
    /// number is 27.
    /// </summary>
    public enum SysMailSubType
    {
        None = 0,

        RewardRankUp = 1,				//军衔提升奖励

        PubReward = 2,                   //酒馆任务奖励邮件
        ActivityScore = 3,               //魔渊活动结算(基于城池积分)
        ActivityRank = 4,               //魔渊活动单个城池占领奖励
        GiftShoppingReward = 5,          //成长礼品购买-基础礼包
        MonthGiftReward = 6,          //礼包购买
        FirstHitWorldSomeMonster = 7,    //首次击杀野怪[可能是全球首次]
        MilitaryRankDayReward = 8,       //每日军衔奖励
        DismissGuild = 9,                //国家解散的邮件通知所有成员
        GuildDismissedByLeader = 10,     //国王解散的邮件通知所有成员
        GuildMemberKicked = 11,          //国王踢人
        GuildJoinRefused = 12,          //国王拒绝入盟
        FirstBindAcc = 13,            //首次绑定账号(通用，可以随时调整文字)
        /// <summary>
        /// Four damage-rank settlement subtypes take 14 to 17, split by first city or common city
        /// and by rampart or NPC damage.
        /// </summary>
        FirstCityRampartDamageRank = 14,     //世界城池实时战斗结算
        FirstCityNpcDamageRank = 15,         //世界城池实时战斗结算
        CommonCityRampartDamageRank = 16,     //世界城池实时战斗结算
        CommonCityNpcDamageRank = 17,         //世界城池实时战斗结算
        WCBattleWinGift = 18,				//世界杯奖励邮件

        /// <summary>
        /// The CityVisit_Gift_ outcomes take the consecutive values 19 to 25.
        /// </summary>
        CityVisit_Gift_over = 19,			//参观森林城成功,领取邮件奖励
        CityVisit_Gift_interrupt = 20,		//参观森林城, 参观异常中断
        CityVisit_Gift_Teamlimit = 21,		//参观森林城,有队伍中途回城
        CityVisit_Gift_SysError = 22,		//参观森林城,出现插入错误
        CityVisit_Gift_Neutral = 23,		//参观森林城,我的城池处于中立状态(休战状态)
        CityVisit_Gift_NoOwnGuild = 24,		//参观森林城,我的城池归属国家已不存在
        CityVisit_Gift_TimesLimit = 25,		//参观森林城,参观次数已用完

        JoinTheAlliance_Explain = 26,     //加入联盟前的约定
    }

    #region TeamView
    /// <summary>
    /// There is no None member. NormalTeamOne is 0 and is the default, the four normal teams fill 0
    /// to 3, and the two arena teams take 4 and 5.
    /// </summary>
    public enum TeamType
    {
        NormalTeamOne = 0,
        NormalTeamTwo = 1,
        NormalTeamThird = 2,
        NormalTeamFourth = 3,
        ArenaAttack = 4,
        ArenaDefend = 5,
    }

    /// <summary>
    /// Total is 0 and is the default. The same names appear in StrengthClientType with different
    /// numbers: Build is 1 here and 2 there, and Artifact is 9 here and 13 there. Converting
    /// between the two enums by integer cast therefore gives the wrong member.
    /// </summary>
    public enum StrengthType
    {
        /// <summary>
        /// 总战力
        /// </summary>
        Total = 0,

        /// <summary>
        /// 城市建造战力
        /// </summary>
        Build = 1,

        /// <summary>
        /// 科技战力
        /// </summary>
        Science = 2,
        /// <summary>
        /// 军械战力
        /// </summary>
        ArmyApparatus = 3,
        /// <summary>
        /// 军队技能战力
        /// </summary>
        ArmySkill = 4,

        /// <summary>
        /// 兵种固有战力
        /// </summary>
        Solider = 5,

        /// <summary>
        /// 领主技能战力
        /// </summary>
        LordSkill = 6,

        /// <summary>
        /// 英雄战力
        /// </summary>
        Hero = 7,

        /// <summary>
        /// 装备战力
        /// </summary>
        Equip = 8,

        /// <summary>
        /// 宝物战力
        /// </summary>
        Artifact = 9,
    }

    /// <summary>
    /// Adds Develop (1), Battle (4), Lord (8) and Card (11), which StrengthType lacks. As a result,
    /// every name shared with StrengthType except Total has a higher value here, for example Hero
    /// is 10 here against 7 there.
    /// </summary>
    public enum StrengthClientType
    {
        /// <summary>
        /// 总战力
        /// </summary>
        Total = 0,
        /// <summary>
        /// 发展战力
        /// </summary>
        Develop = 1,
		/// <summary>
        /// 城市建造战力
		/// </summary>
        Build = 2,
        /// <summary>
        /// 科技战力
        /// </summary>
        Science = 3,
        /// <summary>
        /// 战斗战力
        /// </summary>
        Battle = 4,
        /// <summary>
        /// 军队战力
        /// </summary>
        ArmyApparatus = 5,
        /// <summary>
        /// 军队技能战力
        /// </summary>
        ArmySkill = 6,

        /// <summary>
        /// 兵种固有战力
        /// </summary>
        Solider = 7,

        /// <summary>
        /// 领主战力
        /// </summary>
        Lord = 8,

        /// <summary>
        /// 领主技能战力
        /// </summary>
        LordSkill = 9,

        /// <summary>
        /// 英雄战力
        /// </summary>
        Hero = 10,

        /// <summary>
        /// 紫晶石
        /// </summary>
        Card = 11,

        /// <summary>
        /// 装备战力
        /// </summary>
        Equip = 12,

        /// <summary>
        /// 宝物战力
        /// </summary>
        Artifact = 13,
    }
    #endregion

    #region tutorial strong guide
    /// <summary>
    /// 触发类型
    /// </summary>
    public enum SLGTutorialTriggerType
    {
        /// <summary>
        /// Trigger kinds numbered 0 to 4 in declaration order, with NONE as the zero default.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 普通
        /// </summary>
        COMMON = 1,

        /// <summary>
        /// 聚焦动画完成
        /// </summary>
        MOVE_FOCUS_DONE = 2,

        /// <summary>
        /// 请求服务器协议
        /// </summary>
        PROTOCOL = 3,

        /// <summary>
        /// 请求服务器失败
        /// </summary>
        FAIL = 4,
    }

    /// <summary>
    /// 条件类型：在此条件下该触发器有效
    /// </summary>
    public enum SLGTutorialConditionType
    {
        /// <summary>
        /// The values are not in declaration order. PLAYER_LEVEL (2) and CASTLE_LEVEL (3) are
        /// listed last, yet the members together cover 0 to 8 with no gaps, so a new condition
        /// needs 9.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 普通
        /// </summary>
        COMMON = 1,

        /// <summary>
        /// 完成前置步骤ID
        /// </summary>
        DONE_TUTORIAL_ID = 4,

        /// <summary>
        /// 在战斗场景
        /// </summary>
        STAGE_SCENE = 5,

        /// <summary>
        /// 存在指定数量的将领
        /// </summary>
        EXIST_HERO_NUM = 6,

        //章节：4-3
        GET_CHAPTER = 7,

        ENTER_TASK = 8,
        
        /// <summary>
        /// Declared after ENTER_TASK but numbered 2 and 3, filling the gap between COMMON (1) and
        /// DONE_TUTORIAL_ID (4). Their values are explicit, so moving these lines does not change
        /// them.
        /// </summary>
        PLAYER_LEVEL = 2,
        CASTLE_LEVEL = 3

    }
    /// <summary>
    /// Explicit values 0 to 16. Several names recur in SLGTutorialStepConditionCommonType with
    /// other numbers, such as EXIST_ASTROLOGY at 5 here and 2 there, so the two enums cannot be
    /// converted by cast.
    /// </summary>
    public enum SLGTutorialConditionCommonType
    {
        NONE = 0,

        FIRST_KILLMONSTER_WINDORC = 1,

        DONE_CREATE_MARKET = 2,

        WEAR_EQUIP = 3,

        /// <summary>
        /// 存在将领合成
        /// </summary>
        EXIST_HERO_MERGE = 4,

        EXIST_ASTROLOGY = 5,

        EXIST_APPARATUS = 6,

        EXIST_AUTOADDSOLDIER = 7,

        EXIST_GREEN_HELMET = 8,

        EXIST_HERO_AVAILABLE = 9,

        EXIST_HERO_AVAILABLE_BACK = 10,

        DONE_CHAPTER_BOX = 11,

        UPGRADE_CAPITAL = 12,

        DONE_CHAPTER_PERFECT = 13,

        UPGRADE_CRYSTAL = 14,

		EXIST_HERO_UPGRADE_SECOND = 15,

		EXIST_HERO_UPGRADESTAR = 16,
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum SLGTutorialEffectType
    {
        /// <summary>
        /// Effect codes numbered 0 to 18 in declaration order. HIDE_WINDOW, the last member, has no
        /// trailing comma, so adding a member after it requires one.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 显示特效
        /// </summary>
        SHOW_EFFECT = 1,

        /// <summary>
        /// 接收到协议
        /// </summary>
        RECEIVE_PROTOCOL = 2,

        /// <summary>
        /// 移动到聚焦点
        /// </summary>
        MOVE_FOCUS = 3,

        /// <summary>
        /// 移动到聚焦替代的建筑
        /// </summary>
        MOVE_FOCUS_BUILDING = 4,

        /// <summary>
        /// 马上切换到下一个聚焦点
        /// </summary>
        SWITCH_FOCUS_IMMEDIATELY = 5,

        /// <summary>
        /// 第一次进入游戏
        /// </summary>
        FIRST_ENTER_GAME = 6,

        /// <summary>
        /// 第一次进入战斗
        /// </summary>
        FIRST_ENTER_BATTLE = 7,

        /// <summary>
        /// 进入远征
        /// </summary>
        ENTER_ADVENTURE = 8,

        /// <summary>
        /// 进入远征章节
        /// </summary>
        ENTER_ADVENTURE_LEVEL = 9,

        /// <summary>
        /// 结束远征章节
        /// </summary>
        END_ADVENTURE = 10,

        /// <summary>
        /// 战斗开始
        /// </summary>
        BEGIN_BATTLE = 11,

        /// <summary>
        /// 遭遇boss
        /// </summary>
        MEET_BOSS = 12,

        /// <summary>
        /// 击杀boss
        /// </summary>
        KILL_BOSS = 13,

        /// <summary>
        /// 战斗隐藏功能项
        /// </summary>
        BATTLE_HIDE_FUNC = 14,

        /// <summary>
        /// 完成引导
        /// </summary>
        TUTORIAL_DONE = 15,

        /// <summary>
        /// 下一步
        /// </summary>
        TUTORIAL_NEXT = 16,

        /// <summary>
        /// 切换StageScene场景
        /// </summary>
        SWITCH_STAGE_SCENE = 17,

        /// <summary>
        /// 隐藏主基地界面
        /// </summary>
        HIDE_WINDOW = 18

    }

    /// <summary>
    /// Special effect codes 0 to 17. TUTORIAL_FILL_ENERGY is 11 here but 236 in SlgMsgType, so
    /// same-named members of the two enums are separate values, not aliases.
    /// </summary>
    public enum SLGTutorialEffectSpecialType
    {
        NONE = 0,

        /// <summary>
        /// 暂停游戏
        /// </summary>
        PAUSE_GAME = 1,

        /// <summary>
        /// 恢复游戏
        /// </summary>
        RECOVERY_GAME = 2,

        /// <summary>
        /// 打开充值界面
        /// </summary>
        OPEN_SHOP = 3,

        /// <summary>
        /// 打开邮箱
        /// </summary>
        OPEN_MAIL = 4,

        /// <summary>
        /// 显示对话框
        /// </summary>
        SHOW_DIALOG = 5,

        /// <summary>
        /// 改名窗口
        /// </summary>
        SHOW_RENAME = 6,

        /// <summary>
        /// 打开将领属性窗口
        /// </summary>
        SHOW_HERO_RUNE = 7,

        /// <summary>
        /// 自动下一步
        /// </summary>
        AUTO_NEXT = 8,

        /// <summary>
        /// 解锁占星系统
        /// </summary>
        ASTROLOGY_AVALIBLE = 9,

        /// <summary>
        /// 检查将领解锁战斗
        /// </summary>
        TUTORIAL_SHOW_MARCH = 10,

        /// <summary>
        /// 充能点击
        /// </summary>
        TUTORIAL_FILL_ENERGY = 11,

        /// <summary>
        /// 结束战斗
        /// </summary>
        TUTORIAL_END_BATTLE = 12,

        /// <summary>
        /// 合并可合并武将
        /// </summary>
        TUTORIAL_COMBINE_CLICK = 13,

        /// <summary>
        /// 建造卡片跳转
        /// </summary>
        TUTORIAL_BUILDING_CREATE = 14,

        /// <summary>
        /// 建造移动
        /// </summary>
        TUTORIAL_BUILDING_MOVE = 15,

        /// <summary>
        /// 建造确认
        /// </summary>
        TUTORIAL_BUILDING_CREATE_FINISH = 16,

        /// <summary>
        /// The last member, at 17, one past TUTORIAL_BUILDING_CREATE_FINISH (16).
        /// </summary>
        TUTORIAL_QUIT = 17,
    }
    #endregion

    #region strong TutorialStep
    /// <summary>
    /// 台阶条件类型
    /// </summary>
    public enum SLGTutorialStepConditionType
    {

        /// <summary>
        /// Step condition kinds numbered 0 to 11 in declaration order, with NONE as the default.
        /// </summary>
        NONE = 0,

        COMMON = 1,

        /// <summary>
        /// 展示某个界面
        /// </summary>
        SHOW_WINDOW = 2,

        /// <summary>
        /// in 战斗场景
        /// </summary>
        IN_STAGE_SCENE = 3,

        /// <summary>
        /// out 战斗场景(回城界面)
        /// </summary>
        OUT_STAGE_SCENE = 4,

        /// <summary>
        /// 战斗成功或者失败
        /// </summary>
        BATTLE_RESULT = 5,

        /// <summary>
        /// 存在军队行军队列
        /// </summary>
        EXIST_ARMY_SPEEDUP = 6,

        /// <summary>
        /// 存在建造队列
        /// </summary>
        EXIST_BUILDING_SPEEDUP = 7,

        /// <summary>
        /// 存在指定将领
        /// </summary>
        EXIST_TEAM_HERO = 8,

        /// <summary>
        /// 存在指定数量的将领
        /// </summary>
        GET_TEAM_HERO_NUM = 9,

        //章节：4-3
        GET_ADVENTURE_CHAPTER = 10,

        /// <summary>
        /// 任务奖励领取
        /// </summary>
        GET_GUIDETASK_REWARD = 11,
    }

    /// <summary>
    /// Explicit values 0 to 14; CREATE_BUILDING_BARRACKS closes the list without a trailing comma.
    /// The values differ from like-named members of SLGTutorialConditionCommonType, for example
    /// EXIST_APPARATUS is 3 here and 6 there.
    /// </summary>
    public enum SLGTutorialStepConditionCommonType
    {
        NONE = 0,

        /// <summary>
        /// 第一次击杀食人魔战斗失败
        /// </summary>
        FIRST_KILLMONSTER_WINDORC = 1,

        /// <summary>
        /// 存在占星
        /// </summary>
        EXIST_ASTROLOGY = 2,

        /// <summary>
        /// 存在军械
        /// </summary>
        EXIST_APPARATUS = 3,

        /// <summary>
        /// 存在自动补兵
        /// </summary>
        EXIST_AUTOADDSOLDIER = 4,

        /// <summary>
        /// 存在符文
        /// </summary>
        EXIST_RUNE = 5,

        /// <summary>
        /// 存在绿头盔
        /// </summary>
        EXIST_GREEN_HELMET = 6,

        /// <summary>
        /// 存在联盟
        /// </summary>
        EXIST_GUILD = 7,

        /// <summary>
        /// 战斗进行中
        /// </summary>
        BATTLE_FIGHTING = 8,

        /// <summary>
        /// 星象开启条件
        /// </summary>
        ASTROLOGY_AVALIBLE = 9,

        /// <summary>
        /// 多个可以合并
        /// </summary>
        EXIST_MERGE_MULTI = 10,

        /// <summary>
        /// 农田已经创建
        /// </summary>
        CREATE_BUILDING_FARM = 11,

        /// <summary>
        /// 木厂已经创建
        /// </summary>
        CREATE_BUILDING_SAWMILL = 12,

        /// <summary>
        /// 石厂已经创建
        /// </summary>
        CREATE_BUILDING_QUARRY = 13,

        /// <summary>
        /// 兵营已经创建
        /// </summary>
        CREATE_BUILDING_BARRACKS = 14

    }

    /// <summary>
    /// Notice rect kinds numbered 0 to 3, with NONE as the default.
    /// </summary>
    public enum SLGTutorialNoticeRectType
    {
        NONE = 0,

        MAIN_EDGE_RECT = 1,

        DETAIL_PATH_RECT = 2,

        SUBITEM_RECT = 3,
    }
    #endregion
}
