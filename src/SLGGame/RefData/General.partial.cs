// Written by hand: the members of the table struct General that General.cs, General.BuilderBlackListToMapRegionX.cs, General.BuilderMapRegionYToBarracks.cs and General_generated.cs do not hold, in the FlatBuffers generator's form.

namespace SLGGame.RefData
{

using global::System;
using global::System.Collections.Generic;
using global::FlatBuffers;

public partial struct General : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static void ValidateVersion() { FlatBufferConstants.FLATBUFFERS_25_2_10(); }
  public static General GetRootAsGeneral(ByteBuffer _bb) { return GetRootAsGeneral(_bb, new General()); }
  public static General GetRootAsGeneral(ByteBuffer _bb, General obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public General __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public int HeroAngerMaxValue { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float MarchInitialSpeed { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int AttackCityCostNum { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DefenseCityCostNum { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int HelpDefenseCostNum { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GatherCostNum { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int NormalMonsterCostNum { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EliteMonsterCostNum { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EnergyRecoverInterval { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int WarTokenRecoverInterval { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int HuntTokenRecoverInterval { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ArrayUnlockLevel(int j) { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ArrayUnlockLevelLength { get { int o = __p.__offset(26); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetArrayUnlockLevelBytes() { return __p.__vector_as_span<int>(26, 4); }
#else
  public ArraySegment<byte>? GetArrayUnlockLevelBytes() { return __p.__vector_as_arraysegment(26); }
#endif
  public int[] GetArrayUnlockLevelArray() { return __p.__vector_as_array<int>(26); }
  public int HeroAttackType(int j) { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int HeroAttackTypeLength { get { int o = __p.__offset(28); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetHeroAttackTypeBytes() { return __p.__vector_as_span<int>(28, 4); }
#else
  public ArraySegment<byte>? GetHeroAttackTypeBytes() { return __p.__vector_as_arraysegment(28); }
#endif
  public int[] GetHeroAttackTypeArray() { return __p.__vector_as_array<int>(28); }
  public int MailCharacterLimit { get { int o = __p.__offset(30); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int MailRowLimit { get { int o = __p.__offset(32); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildNameMin { get { int o = __p.__offset(34); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildNameMax { get { int o = __p.__offset(36); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildCodeMin { get { int o = __p.__offset(38); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildCodeMax { get { int o = __p.__offset(40); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildReNameCost { get { int o = __p.__offset(42); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildReCodeCost { get { int o = __p.__offset(44); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildReFlagCost { get { int o = __p.__offset(46); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructGuildFlag? GuildFlagIcon(int j) { int o = __p.__offset(48); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int GuildFlagIconLength { get { int o = __p.__offset(48); return o != 0 ? __p.__vector_len(o) : 0; } }
  public SLGGame.RefData.StructGuildFlag? GuildFlagFrame(int j) { int o = __p.__offset(50); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int GuildFlagFrameLength { get { int o = __p.__offset(50); return o != 0 ? __p.__vector_len(o) : 0; } }
  public SLGGame.RefData.StructGuildFlag? GuildFlagColor(int j) { int o = __p.__offset(52); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int GuildFlagColorLength { get { int o = __p.__offset(52); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int ProsperityLimitList(int j) { int o = __p.__offset(54); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ProsperityLimitListLength { get { int o = __p.__offset(54); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetProsperityLimitListBytes() { return __p.__vector_as_span<int>(54, 4); }
#else
  public ArraySegment<byte>? GetProsperityLimitListBytes() { return __p.__vector_as_arraysegment(54); }
#endif
  public int[] GetProsperityLimitListArray() { return __p.__vector_as_array<int>(54); }
  public int ProsperityLimitBonusList(int j) { int o = __p.__offset(56); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ProsperityLimitBonusListLength { get { int o = __p.__offset(56); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetProsperityLimitBonusListBytes() { return __p.__vector_as_span<int>(56, 4); }
#else
  public ArraySegment<byte>? GetProsperityLimitBonusListBytes() { return __p.__vector_as_arraysegment(56); }
#endif
  public int[] GetProsperityLimitBonusListArray() { return __p.__vector_as_array<int>(56); }
  public float ProsperityCostFix { get { int o = __p.__offset(58); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public SLGGame.RefData.StructGuildFlag? Dwarf { get { int o = __p.__offset(60); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Raider { get { int o = __p.__offset(62); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Wing { get { int o = __p.__offset(64); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Archer { get { int o = __p.__offset(66); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Witch { get { int o = __p.__offset(68); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int BalckListLimit { get { int o = __p.__offset(180); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ChatRowLimit { get { int o = __p.__offset(182); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructGuildFlag? EmojiIcon(int j) { int o = __p.__offset(184); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int EmojiIconLength { get { int o = __p.__offset(184); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int EmojiNum { get { int o = __p.__offset(186); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int HeroExpPram(int j) { int o = __p.__offset(188); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int HeroExpPramLength { get { int o = __p.__offset(188); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetHeroExpPramBytes() { return __p.__vector_as_span<int>(188, 4); }
#else
  public ArraySegment<byte>? GetHeroExpPramBytes() { return __p.__vector_as_arraysegment(188); }
#endif
  public int[] GetHeroExpPramArray() { return __p.__vector_as_array<int>(188); }
  public int LevelGoldPram(int j) { int o = __p.__offset(190); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int LevelGoldPramLength { get { int o = __p.__offset(190); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetLevelGoldPramBytes() { return __p.__vector_as_span<int>(190, 4); }
#else
  public ArraySegment<byte>? GetLevelGoldPramBytes() { return __p.__vector_as_arraysegment(190); }
#endif
  public int[] GetLevelGoldPramArray() { return __p.__vector_as_array<int>(190); }
  public int HeroExpPram2(int j) { int o = __p.__offset(192); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int HeroExpPram2Length { get { int o = __p.__offset(192); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetHeroExpPram2Bytes() { return __p.__vector_as_span<int>(192, 4); }
#else
  public ArraySegment<byte>? GetHeroExpPram2Bytes() { return __p.__vector_as_arraysegment(192); }
#endif
  public int[] GetHeroExpPram2Array() { return __p.__vector_as_array<int>(192); }
  public int RefreshPrice(int j) { int o = __p.__offset(194); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int RefreshPriceLength { get { int o = __p.__offset(194); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetRefreshPriceBytes() { return __p.__vector_as_span<int>(194, 4); }
#else
  public ArraySegment<byte>? GetRefreshPriceBytes() { return __p.__vector_as_arraysegment(194); }
#endif
  public int[] GetRefreshPriceArray() { return __p.__vector_as_array<int>(194); }
  public int MarchSpeedUp { get { int o = __p.__offset(196); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CurrentMaxHeroLevel { get { int o = __p.__offset(198); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CurrentMaxHeroStar { get { int o = __p.__offset(200); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CurrentMaxHeroRank { get { int o = __p.__offset(202); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int StratocracySkillLimitByRank(int j) { int o = __p.__offset(204); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int StratocracySkillLimitByRankLength { get { int o = __p.__offset(204); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetStratocracySkillLimitByRankBytes() { return __p.__vector_as_span<int>(204, 4); }
#else
  public ArraySegment<byte>? GetStratocracySkillLimitByRankBytes() { return __p.__vector_as_arraysegment(204); }
#endif
  public int[] GetStratocracySkillLimitByRankArray() { return __p.__vector_as_array<int>(204); }
  public float ForceDisplacementParameter { get { int o = __p.__offset(206); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float ForceIndexParameter { get { int o = __p.__offset(208); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int[] GetPlayerBuffIdListArray() { return __p.__vector_as_array<int>(248); }
  public int[] GetBartizanScienceIdListArray() { return __p.__vector_as_array<int>(270); }
  public int[] GetBartizanActorIdListArray() { return __p.__vector_as_array<int>(272); }
  public int[] GetStratocracySkillUnlockLevelArray() { return __p.__vector_as_array<int>(290); }
  public int[] GetTestActorArray() { return __p.__vector_as_array<int>(298); }
  public int[] GetDwarfRankArray() { return __p.__vector_as_array<int>(312); }
  public int[] GetWingRankArray() { return __p.__vector_as_array<int>(314); }
  public int[] GetRaiderRankArray() { return __p.__vector_as_array<int>(316); }
  public int[] GetArcherRankArray() { return __p.__vector_as_array<int>(318); }
  public int[] GetWitchRankArray() { return __p.__vector_as_array<int>(320); }
  public SLGGame.RefData.EnumAttribute[] GetDwarfAttributeArray() { int o = __p.__offset(322); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumAttribute[] a = new SLGGame.RefData.EnumAttribute[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumAttribute)__p.bb.GetSbyte(p + i * 1); } return a; }
  public SLGGame.RefData.EnumAttribute[] GetWingAttributeArray() { int o = __p.__offset(324); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumAttribute[] a = new SLGGame.RefData.EnumAttribute[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumAttribute)__p.bb.GetSbyte(p + i * 1); } return a; }
  public SLGGame.RefData.EnumAttribute[] GetRaiderAttributeArray() { int o = __p.__offset(326); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumAttribute[] a = new SLGGame.RefData.EnumAttribute[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumAttribute)__p.bb.GetSbyte(p + i * 1); } return a; }
  public SLGGame.RefData.EnumAttribute[] GetArcherAttributeArray() { int o = __p.__offset(328); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumAttribute[] a = new SLGGame.RefData.EnumAttribute[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumAttribute)__p.bb.GetSbyte(p + i * 1); } return a; }
  public SLGGame.RefData.EnumAttribute[] GetWithcAttributeArray() { int o = __p.__offset(330); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumAttribute[] a = new SLGGame.RefData.EnumAttribute[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumAttribute)__p.bb.GetSbyte(p + i * 1); } return a; }
  public int[] GetBuildArmsSortArray() { return __p.__vector_as_array<int>(332); }
  public int[] GetLowPubRefreshArray() { return __p.__vector_as_array<int>(346); }
  public int[] GetSeniorPubRefreshArray() { return __p.__vector_as_array<int>(348); }
  public int[] GetArena1RewardTimesArray() { return __p.__vector_as_array<int>(372); }
  public int[] GetCastleRankArray() { return __p.__vector_as_array<int>(376); }
  public int[] GetTowerLevelArray() { return __p.__vector_as_array<int>(378); }
  public int[] GetAstrologyUnlockLevelArray() { return __p.__vector_as_array<int>(384); }
  public SLGGame.RefData.StructGuildFlag? RankRewardIcon1 { get { int o = __p.__offset(404); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankRewardIcon2 { get { int o = __p.__offset(406); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankRewardIcon3 { get { int o = __p.__offset(408); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankRewardIcon4 { get { int o = __p.__offset(410); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankBg0 { get { int o = __p.__offset(412); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankBg1 { get { int o = __p.__offset(414); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankBg2 { get { int o = __p.__offset(416); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankBg3 { get { int o = __p.__offset(418); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RankBg4 { get { int o = __p.__offset(420); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int AbandonGuildCityLimit { get { int o = __p.__offset(422); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int WorldCityWarTime { get { int o = __p.__offset(424); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int AbandonedCityProtectTime { get { int o = __p.__offset(426); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float CollectSpeedByCity { get { int o = __p.__offset(428); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int BGMCity { get { int o = __p.__offset(430); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BGMWorld { get { int o = __p.__offset(432); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BGMGuild { get { int o = __p.__offset(434); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BGMPvP { get { int o = __p.__offset(436); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BGMPvE { get { int o = __p.__offset(438); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.EnumGiftType GiftBag(int j) { int o = __p.__offset(440); return o != 0 ? (SLGGame.RefData.EnumGiftType)__p.bb.GetSbyte(__p.__vector(o) + j * 1) : (SLGGame.RefData.EnumGiftType)0; }
  public int GiftBagLength { get { int o = __p.__offset(440); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<SLGGame.RefData.EnumGiftType> GetGiftBagBytes() { return __p.__vector_as_span<SLGGame.RefData.EnumGiftType>(440, 1); }
#else
  public ArraySegment<byte>? GetGiftBagBytes() { return __p.__vector_as_arraysegment(440); }
#endif
  public SLGGame.RefData.EnumGiftType[] GetGiftBagArray() { int o = __p.__offset(440); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumGiftType[] a = new SLGGame.RefData.EnumGiftType[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumGiftType)__p.bb.GetSbyte(p + i * 1); } return a; }
  public int AbandonGuildCityCountDown { get { int o = __p.__offset(442); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildApplyLimit { get { int o = __p.__offset(444); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildAppliedLimit { get { int o = __p.__offset(446); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildAutoDisbandedDay { get { int o = __p.__offset(448); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildAutoDisbandedLimit { get { int o = __p.__offset(450); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildUnlockLevel { get { int o = __p.__offset(452); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int RecallTokenGoodId { get { int o = __p.__offset(454); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int MarchSpeedUpGoodId { get { int o = __p.__offset(456); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructItemInfo? PlayerInitial(int j) { int o = __p.__offset(458); return o != 0 ? (SLGGame.RefData.StructItemInfo?)(new SLGGame.RefData.StructItemInfo()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int PlayerInitialLength { get { int o = __p.__offset(458); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int Defaulthospitalsoldiers(int j) { int o = __p.__offset(460); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DefaulthospitalsoldiersLength { get { int o = __p.__offset(460); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetDefaulthospitalsoldiersBytes() { return __p.__vector_as_span<int>(460, 4); }
#else
  public ArraySegment<byte>? GetDefaulthospitalsoldiersBytes() { return __p.__vector_as_arraysegment(460); }
#endif
  public int[] GetDefaulthospitalsoldiersArray() { return __p.__vector_as_array<int>(460); }
  public int Defaulthospitalnum(int j) { int o = __p.__offset(462); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DefaulthospitalnumLength { get { int o = __p.__offset(462); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetDefaulthospitalnumBytes() { return __p.__vector_as_span<int>(462, 4); }
#else
  public ArraySegment<byte>? GetDefaulthospitalnumBytes() { return __p.__vector_as_arraysegment(462); }
#endif
  public int[] GetDefaulthospitalnumArray() { return __p.__vector_as_array<int>(462); }
  public int GuideGoodsHero { get { int o = __p.__offset(464); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructGuildFlag? White { get { int o = __p.__offset(466); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Green { get { int o = __p.__offset(468); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Blue { get { int o = __p.__offset(470); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Purple { get { int o = __p.__offset(472); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Orange { get { int o = __p.__offset(474); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Red { get { int o = __p.__offset(476); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Gold { get { int o = __p.__offset(478); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? WhiteLvBg { get { int o = __p.__offset(480); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? GreenLvBg { get { int o = __p.__offset(482); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? BlueLvBg { get { int o = __p.__offset(484); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? PurpleLvBg { get { int o = __p.__offset(486); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? OrangeLvBg { get { int o = __p.__offset(488); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? RedLvBg { get { int o = __p.__offset(490); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? GoldLvBg { get { int o = __p.__offset(492); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgWhite { get { int o = __p.__offset(494); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgGreen { get { int o = __p.__offset(496); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgBlue { get { int o = __p.__offset(498); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgPurple { get { int o = __p.__offset(500); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgOrange { get { int o = __p.__offset(502); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgRed { get { int o = __p.__offset(504); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroBgGold { get { int o = __p.__offset(506); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFrameWhite { get { int o = __p.__offset(508); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFrameGreen { get { int o = __p.__offset(510); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFrameBlue { get { int o = __p.__offset(512); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFramePurple { get { int o = __p.__offset(514); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFrameOrange { get { int o = __p.__offset(516); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFrameRed { get { int o = __p.__offset(518); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroFrameGold { get { int o = __p.__offset(520); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgWhite { get { int o = __p.__offset(522); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgGreen { get { int o = __p.__offset(524); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgBlue { get { int o = __p.__offset(526); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgPurple { get { int o = __p.__offset(528); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgOrange { get { int o = __p.__offset(530); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgRed { get { int o = __p.__offset(532); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? HeroLvBgGold { get { int o = __p.__offset(534); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFrameWhite { get { int o = __p.__offset(536); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFrameGreen { get { int o = __p.__offset(538); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFrameBlue { get { int o = __p.__offset(540); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFramePurple { get { int o = __p.__offset(542); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFrameOrange { get { int o = __p.__offset(544); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFrameRed { get { int o = __p.__offset(546); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemFrameGold { get { int o = __p.__offset(548); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Boxreward01 { get { int o = __p.__offset(550); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Boxreward02 { get { int o = __p.__offset(552); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Boxreward03 { get { int o = __p.__offset(554); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Boxreward04 { get { int o = __p.__offset(556); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Boxreward05 { get { int o = __p.__offset(558); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Charmbuff { get { int o = __p.__offset(560); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Strengthbuff { get { int o = __p.__offset(562); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Intellectbuff { get { int o = __p.__offset(564); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? Physiquebuff { get { int o = __p.__offset(566); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgWhite { get { int o = __p.__offset(568); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgGreen { get { int o = __p.__offset(570); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgBlue { get { int o = __p.__offset(572); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgPurple { get { int o = __p.__offset(574); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgOrange { get { int o = __p.__offset(576); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgRed { get { int o = __p.__offset(578); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ItemBgGold { get { int o = __p.__offset(580); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int EquipLvLimitGreen { get { int o = __p.__offset(582); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitBlue { get { int o = __p.__offset(584); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitPurple { get { int o = __p.__offset(586); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitOrange { get { int o = __p.__offset(588); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitRed { get { int o = __p.__offset(590); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitGold { get { int o = __p.__offset(592); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DefaultBarrackssoldiers(int j) { int o = __p.__offset(594); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DefaultBarrackssoldiersLength { get { int o = __p.__offset(594); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetDefaultBarrackssoldiersBytes() { return __p.__vector_as_span<int>(594, 4); }
#else
  public ArraySegment<byte>? GetDefaultBarrackssoldiersBytes() { return __p.__vector_as_arraysegment(594); }
#endif
  public int[] GetDefaultBarrackssoldiersArray() { return __p.__vector_as_array<int>(594); }
  public int DefaultBarracksnum(int j) { int o = __p.__offset(596); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DefaultBarracksnumLength { get { int o = __p.__offset(596); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetDefaultBarracksnumBytes() { return __p.__vector_as_span<int>(596, 4); }
#else
  public ArraySegment<byte>? GetDefaultBarracksnumBytes() { return __p.__vector_as_arraysegment(596); }
#endif
  public int[] GetDefaultBarracksnumArray() { return __p.__vector_as_array<int>(596); }
  public int SweepLimit { get { int o = __p.__offset(598); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructGuildFlag? BattleMapArena { get { int o = __p.__offset(600); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? BattleMapPlayerCastle { get { int o = __p.__offset(602); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? BattleMapMob { get { int o = __p.__offset(604); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.EnumPassiveEffectType NotRefreshScienceList(int j) { int o = __p.__offset(606); return o != 0 ? (SLGGame.RefData.EnumPassiveEffectType)__p.bb.GetInt(__p.__vector(o) + j * 4) : (SLGGame.RefData.EnumPassiveEffectType)0; }
  public int NotRefreshScienceListLength { get { int o = __p.__offset(606); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<SLGGame.RefData.EnumPassiveEffectType> GetNotRefreshScienceListBytes() { return __p.__vector_as_span<SLGGame.RefData.EnumPassiveEffectType>(606, 4); }
#else
  public ArraySegment<byte>? GetNotRefreshScienceListBytes() { return __p.__vector_as_arraysegment(606); }
#endif
  public SLGGame.RefData.EnumPassiveEffectType[] GetNotRefreshScienceListArray() { int o = __p.__offset(606); if (o == 0) return null; int p = __p.__vector(o); int l = __p.__vector_len(o); SLGGame.RefData.EnumPassiveEffectType[] a = new SLGGame.RefData.EnumPassiveEffectType[l]; for (int i = 0; i < l; i++) { a[i] = (SLGGame.RefData.EnumPassiveEffectType)__p.bb.GetInt(p + i * 4); } return a; }
  public int FirstSeniorAltarCD { get { int o = __p.__offset(608); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BindGoogleAccountAward { get { int o = __p.__offset(610); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ScoutRange(int j) { int o = __p.__offset(612); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ScoutRangeLength { get { int o = __p.__offset(612); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetScoutRangeBytes() { return __p.__vector_as_span<int>(612, 4); }
#else
  public ArraySegment<byte>? GetScoutRangeBytes() { return __p.__vector_as_arraysegment(612); }
#endif
  public int[] GetScoutRangeArray() { return __p.__vector_as_array<int>(612); }
  public float ScoutSpeed(int j) { int o = __p.__offset(614); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int ScoutSpeedLength { get { int o = __p.__offset(614); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<float> GetScoutSpeedBytes() { return __p.__vector_as_span<float>(614, 4); }
#else
  public ArraySegment<byte>? GetScoutSpeedBytes() { return __p.__vector_as_arraysegment(614); }
#endif
  public float[] GetScoutSpeedArray() { return __p.__vector_as_array<float>(614); }
  public int ScoutResourceRange(int j) { int o = __p.__offset(616); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ScoutResourceRangeLength { get { int o = __p.__offset(616); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetScoutResourceRangeBytes() { return __p.__vector_as_span<int>(616, 4); }
#else
  public ArraySegment<byte>? GetScoutResourceRangeBytes() { return __p.__vector_as_arraysegment(616); }
#endif
  public int[] GetScoutResourceRangeArray() { return __p.__vector_as_array<int>(616); }
  public int ScoutConsume { get { int o = __p.__offset(618); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int LevelStarReward(int j) { int o = __p.__offset(620); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int LevelStarRewardLength { get { int o = __p.__offset(620); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetLevelStarRewardBytes() { return __p.__vector_as_span<int>(620, 4); }
#else
  public ArraySegment<byte>? GetLevelStarRewardBytes() { return __p.__vector_as_arraysegment(620); }
#endif
  public int[] GetLevelStarRewardArray() { return __p.__vector_as_array<int>(620); }
  public int CapitalRewardId(int j) { int o = __p.__offset(622); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CapitalRewardIdLength { get { int o = __p.__offset(622); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCapitalRewardIdBytes() { return __p.__vector_as_span<int>(622, 4); }
#else
  public ArraySegment<byte>? GetCapitalRewardIdBytes() { return __p.__vector_as_arraysegment(622); }
#endif
  public int[] GetCapitalRewardIdArray() { return __p.__vector_as_array<int>(622); }
  public int CityRewardId(int j) { int o = __p.__offset(624); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CityRewardIdLength { get { int o = __p.__offset(624); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCityRewardIdBytes() { return __p.__vector_as_span<int>(624, 4); }
#else
  public ArraySegment<byte>? GetCityRewardIdBytes() { return __p.__vector_as_arraysegment(624); }
#endif
  public int[] GetCityRewardIdArray() { return __p.__vector_as_array<int>(624); }
  public int CapitalRewardNum(int j) { int o = __p.__offset(626); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CapitalRewardNumLength { get { int o = __p.__offset(626); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCapitalRewardNumBytes() { return __p.__vector_as_span<int>(626, 4); }
#else
  public ArraySegment<byte>? GetCapitalRewardNumBytes() { return __p.__vector_as_arraysegment(626); }
#endif
  public int[] GetCapitalRewardNumArray() { return __p.__vector_as_array<int>(626); }
  public int CityRewardNum(int j) { int o = __p.__offset(628); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CityRewardNumLength { get { int o = __p.__offset(628); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCityRewardNumBytes() { return __p.__vector_as_span<int>(628, 4); }
#else
  public ArraySegment<byte>? GetCityRewardNumBytes() { return __p.__vector_as_arraysegment(628); }
#endif
  public int[] GetCityRewardNumArray() { return __p.__vector_as_array<int>(628); }
  public int RaidAttackCd { get { int o = __p.__offset(630); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int RaidSafeCd { get { int o = __p.__offset(632); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CityWallCost { get { int o = __p.__offset(634); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CityActivityKingAttack(int j) { int o = __p.__offset(636); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CityActivityKingAttackLength { get { int o = __p.__offset(636); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCityActivityKingAttackBytes() { return __p.__vector_as_span<int>(636, 4); }
#else
  public ArraySegment<byte>? GetCityActivityKingAttackBytes() { return __p.__vector_as_arraysegment(636); }
#endif
  public int[] GetCityActivityKingAttackArray() { return __p.__vector_as_array<int>(636); }
  public int VisitPer(int j) { int o = __p.__offset(638); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int VisitPerLength { get { int o = __p.__offset(638); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetVisitPerBytes() { return __p.__vector_as_span<int>(638, 4); }
#else
  public ArraySegment<byte>? GetVisitPerBytes() { return __p.__vector_as_arraysegment(638); }
#endif
  public int[] GetVisitPerArray() { return __p.__vector_as_array<int>(638); }
  public float VisitCityRatio(int j) { int o = __p.__offset(640); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int VisitCityRatioLength { get { int o = __p.__offset(640); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<float> GetVisitCityRatioBytes() { return __p.__vector_as_span<float>(640, 4); }
#else
  public ArraySegment<byte>? GetVisitCityRatioBytes() { return __p.__vector_as_arraysegment(640); }
#endif
  public float[] GetVisitCityRatioArray() { return __p.__vector_as_array<float>(640); }
  public float VisitSeizePer { get { int o = __p.__offset(642); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int VisitTotalTime { get { int o = __p.__offset(644); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitUpTime { get { int o = __p.__offset(646); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitDailyTime { get { int o = __p.__offset(648); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitResetTime { get { int o = __p.__offset(650); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitBuffTime { get { int o = __p.__offset(652); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitSeizedGroupLimit { get { int o = __p.__offset(654); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitNormalGroupLimit { get { int o = __p.__offset(656); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int NoVisitCityList(int j) { int o = __p.__offset(658); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int NoVisitCityListLength { get { int o = __p.__offset(658); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetNoVisitCityListBytes() { return __p.__vector_as_span<int>(658, 4); }
#else
  public ArraySegment<byte>? GetNoVisitCityListBytes() { return __p.__vector_as_arraysegment(658); }
#endif
  public int[] GetNoVisitCityListArray() { return __p.__vector_as_array<int>(658); }
  public int FirstHeroCarryRunes(int j) { int o = __p.__offset(660); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int FirstHeroCarryRunesLength { get { int o = __p.__offset(660); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetFirstHeroCarryRunesBytes() { return __p.__vector_as_span<int>(660, 4); }
#else
  public ArraySegment<byte>? GetFirstHeroCarryRunesBytes() { return __p.__vector_as_arraysegment(660); }
#endif
  public int[] GetFirstHeroCarryRunesArray() { return __p.__vector_as_array<int>(660); }
  public int FirstShieldTime { get { int o = __p.__offset(662); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructGuildFlag? IconFreeBuildingQueue { get { int o = __p.__offset(664); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int SkipInterfaceTipsNum { get { int o = __p.__offset(666); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuideGrandMapMonsterId { get { int o = __p.__offset(668); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuideGrandMapResourceId { get { int o = __p.__offset(670); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuideGrandMapResourceNum { get { int o = __p.__offset(672); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float GuideGrandMapTaskId(int j) { int o = __p.__offset(674); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int GuideGrandMapTaskIdLength { get { int o = __p.__offset(674); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<float> GetGuideGrandMapTaskIdBytes() { return __p.__vector_as_span<float>(674, 4); }
#else
  public ArraySegment<byte>? GetGuideGrandMapTaskIdBytes() { return __p.__vector_as_arraysegment(674); }
#endif
  public float[] GetGuideGrandMapTaskIdArray() { return __p.__vector_as_array<float>(674); }
  public int TutorialVersion { get { int o = __p.__offset(676); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconBuild { get { int o = __p.__offset(678); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconScience { get { int o = __p.__offset(680); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconAstrology { get { int o = __p.__offset(682); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconApparatus { get { int o = __p.__offset(684); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconCure { get { int o = __p.__offset(686); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconSoldierPhysics { get { int o = __p.__offset(688); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconSoldierMagic { get { int o = __p.__offset(690); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconScout { get { int o = __p.__offset(692); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconWallDurability { get { int o = __p.__offset(694); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? QueueListIconMarchAndReturn { get { int o = __p.__offset(696); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? BookMarksIconCommon { get { int o = __p.__offset(698); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? BookMarksIconFriend { get { int o = __p.__offset(700); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? BookMarksIconEnemy { get { int o = __p.__offset(702); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructItemInfo? DreamCityPresidentBestowReward(int j) { int o = __p.__offset(704); return o != 0 ? (SLGGame.RefData.StructItemInfo?)(new SLGGame.RefData.StructItemInfo()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int DreamCityPresidentBestowRewardLength { get { int o = __p.__offset(704); return o != 0 ? __p.__vector_len(o) : 0; } }
  public SLGGame.RefData.StructItemInfo? KingCityPresidentBestowReward(int j) { int o = __p.__offset(706); return o != 0 ? (SLGGame.RefData.StructItemInfo?)(new SLGGame.RefData.StructItemInfo()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int KingCityPresidentBestowRewardLength { get { int o = __p.__offset(706); return o != 0 ? __p.__vector_len(o) : 0; } }
  public string GoogleTranslateKey { get { int o = __p.__offset(708); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetGoogleTranslateKeyBytes() { return __p.__vector_as_span<byte>(708, 1); }
#else
  public ArraySegment<byte>? GetGoogleTranslateKeyBytes() { return __p.__vector_as_arraysegment(708); }
#endif
  public byte[] GetGoogleTranslateKeyArray() { return __p.__vector_as_array<byte>(708); }
  public int MainCityFireTime { get { int o = __p.__offset(710); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int FireExtinguishingNeedDiamonds { get { int o = __p.__offset(712); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int OriginVoice { get { int o = __p.__offset(714); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int OriginMusic { get { int o = __p.__offset(716); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public string BugSubmitSignKey { get { int o = __p.__offset(718); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetBugSubmitSignKeyBytes() { return __p.__vector_as_span<byte>(718, 1); }
#else
  public ArraySegment<byte>? GetBugSubmitSignKeyBytes() { return __p.__vector_as_arraysegment(718); }
#endif
  public byte[] GetBugSubmitSignKeyArray() { return __p.__vector_as_array<byte>(718); }
  public int UndetectableConditionLv { get { int o = __p.__offset(720); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EnergyPriceList(int j) { int o = __p.__offset(722); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int EnergyPriceListLength { get { int o = __p.__offset(722); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetEnergyPriceListBytes() { return __p.__vector_as_span<int>(722, 4); }
#else
  public ArraySegment<byte>? GetEnergyPriceListBytes() { return __p.__vector_as_arraysegment(722); }
#endif
  public int[] GetEnergyPriceListArray() { return __p.__vector_as_array<int>(722); }
  public SLGGame.RefData.StructGuildFlag? WildMonsterBattleSfx { get { int o = __p.__offset(724); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int BigMapMarchLineSpeed(int j) { int o = __p.__offset(726); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int BigMapMarchLineSpeedLength { get { int o = __p.__offset(726); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetBigMapMarchLineSpeedBytes() { return __p.__vector_as_span<int>(726, 4); }
#else
  public ArraySegment<byte>? GetBigMapMarchLineSpeedBytes() { return __p.__vector_as_arraysegment(726); }
#endif
  public int[] GetBigMapMarchLineSpeedArray() { return __p.__vector_as_array<int>(726); }
  public SLGGame.RefData.StructGuildFlag? ActivityBuildingPicture { get { int o = __p.__offset(728); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ActivityResearchPicture { get { int o = __p.__offset(730); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ActivityTrainingPicture { get { int o = __p.__offset(732); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ActivityAppResearchPicture { get { int o = __p.__offset(734); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public SLGGame.RefData.StructGuildFlag? ActivityAstResearchPicture { get { int o = __p.__offset(736); return o != 0 ? (SLGGame.RefData.StructGuildFlag?)(new SLGGame.RefData.StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }

  public static void StartGeneral(FlatBufferBuilder builder) { builder.StartTable(367); }
  public static void AddHeroAngerMaxValue(FlatBufferBuilder builder, int HeroAngerMaxValue) { builder.AddInt(0, HeroAngerMaxValue, 0); }
  public static void AddMarchInitialSpeed(FlatBufferBuilder builder, float MarchInitialSpeed) { builder.AddFloat(1, MarchInitialSpeed, 0.0f); }
  public static void AddAttackCityCostNum(FlatBufferBuilder builder, int AttackCityCostNum) { builder.AddInt(2, AttackCityCostNum, 0); }
  public static void AddDefenseCityCostNum(FlatBufferBuilder builder, int DefenseCityCostNum) { builder.AddInt(3, DefenseCityCostNum, 0); }
  public static void AddHelpDefenseCostNum(FlatBufferBuilder builder, int HelpDefenseCostNum) { builder.AddInt(4, HelpDefenseCostNum, 0); }
  public static void AddGatherCostNum(FlatBufferBuilder builder, int GatherCostNum) { builder.AddInt(5, GatherCostNum, 0); }
  public static void AddNormalMonsterCostNum(FlatBufferBuilder builder, int NormalMonsterCostNum) { builder.AddInt(6, NormalMonsterCostNum, 0); }
  public static void AddEliteMonsterCostNum(FlatBufferBuilder builder, int EliteMonsterCostNum) { builder.AddInt(7, EliteMonsterCostNum, 0); }
  public static void AddEnergyRecoverInterval(FlatBufferBuilder builder, int EnergyRecoverInterval) { builder.AddInt(8, EnergyRecoverInterval, 0); }
  public static void AddWarTokenRecoverInterval(FlatBufferBuilder builder, int WarTokenRecoverInterval) { builder.AddInt(9, WarTokenRecoverInterval, 0); }
  public static void AddHuntTokenRecoverInterval(FlatBufferBuilder builder, int HuntTokenRecoverInterval) { builder.AddInt(10, HuntTokenRecoverInterval, 0); }
  public static void AddArrayUnlockLevel(FlatBufferBuilder builder, VectorOffset ArrayUnlockLevelOffset) { builder.AddOffset(11, ArrayUnlockLevelOffset.Value, 0); }
  public static VectorOffset CreateArrayUnlockLevelVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static VectorOffset CreateArrayUnlockLevelVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateArrayUnlockLevelVectorBlock(FlatBufferBuilder builder, ArraySegment<int> data) { builder.StartVector(4, data.Count, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateArrayUnlockLevelVectorBlock(FlatBufferBuilder builder, IntPtr dataPtr, int sizeInBytes) { builder.StartVector(1, sizeInBytes, 1); builder.Add<int>(dataPtr, sizeInBytes); return builder.EndVector(); }
  public static void StartArrayUnlockLevelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddHeroAttackType(FlatBufferBuilder builder, VectorOffset HeroAttackTypeOffset) { builder.AddOffset(12, HeroAttackTypeOffset.Value, 0); }
  public static VectorOffset CreateHeroAttackTypeVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static VectorOffset CreateHeroAttackTypeVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateHeroAttackTypeVectorBlock(FlatBufferBuilder builder, ArraySegment<int> data) { builder.StartVector(4, data.Count, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateHeroAttackTypeVectorBlock(FlatBufferBuilder builder, IntPtr dataPtr, int sizeInBytes) { builder.StartVector(1, sizeInBytes, 1); builder.Add<int>(dataPtr, sizeInBytes); return builder.EndVector(); }
  public static void StartHeroAttackTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddMailCharacterLimit(FlatBufferBuilder builder, int MailCharacterLimit) { builder.AddInt(13, MailCharacterLimit, 0); }
  public static void AddMailRowLimit(FlatBufferBuilder builder, int MailRowLimit) { builder.AddInt(14, MailRowLimit, 0); }
  public static void AddGuildNameMin(FlatBufferBuilder builder, int GuildNameMin) { builder.AddInt(15, GuildNameMin, 0); }
  public static void AddGuildNameMax(FlatBufferBuilder builder, int GuildNameMax) { builder.AddInt(16, GuildNameMax, 0); }
  public static void AddGuildCodeMin(FlatBufferBuilder builder, int GuildCodeMin) { builder.AddInt(17, GuildCodeMin, 0); }
  public static void AddGuildCodeMax(FlatBufferBuilder builder, int GuildCodeMax) { builder.AddInt(18, GuildCodeMax, 0); }
  public static void AddGuildReNameCost(FlatBufferBuilder builder, int GuildReNameCost) { builder.AddInt(19, GuildReNameCost, 0); }
  public static void AddGuildReCodeCost(FlatBufferBuilder builder, int GuildReCodeCost) { builder.AddInt(20, GuildReCodeCost, 0); }
  public static void AddGuildReFlagCost(FlatBufferBuilder builder, int GuildReFlagCost) { builder.AddInt(21, GuildReFlagCost, 0); }
  public static void AddGuildFlagIcon(FlatBufferBuilder builder, VectorOffset GuildFlagIconOffset) { builder.AddOffset(22, GuildFlagIconOffset.Value, 0); }
  public static void StartGuildFlagIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddGuildFlagFrame(FlatBufferBuilder builder, VectorOffset GuildFlagFrameOffset) { builder.AddOffset(23, GuildFlagFrameOffset.Value, 0); }
  public static void StartGuildFlagFrameVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddGuildFlagColor(FlatBufferBuilder builder, VectorOffset GuildFlagColorOffset) { builder.AddOffset(24, GuildFlagColorOffset.Value, 0); }
  public static void StartGuildFlagColorVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddProsperityLimitList(FlatBufferBuilder builder, VectorOffset ProsperityLimitListOffset) { builder.AddOffset(25, ProsperityLimitListOffset.Value, 0); }
  public static VectorOffset CreateProsperityLimitListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static VectorOffset CreateProsperityLimitListVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateProsperityLimitListVectorBlock(FlatBufferBuilder builder, ArraySegment<int> data) { builder.StartVector(4, data.Count, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateProsperityLimitListVectorBlock(FlatBufferBuilder builder, IntPtr dataPtr, int sizeInBytes) { builder.StartVector(1, sizeInBytes, 1); builder.Add<int>(dataPtr, sizeInBytes); return builder.EndVector(); }
  public static void StartProsperityLimitListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddProsperityLimitBonusList(FlatBufferBuilder builder, VectorOffset ProsperityLimitBonusListOffset) { builder.AddOffset(26, ProsperityLimitBonusListOffset.Value, 0); }
  public static VectorOffset CreateProsperityLimitBonusListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static VectorOffset CreateProsperityLimitBonusListVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateProsperityLimitBonusListVectorBlock(FlatBufferBuilder builder, ArraySegment<int> data) { builder.StartVector(4, data.Count, 4); builder.Add(data); return builder.EndVector(); }
  public static VectorOffset CreateProsperityLimitBonusListVectorBlock(FlatBufferBuilder builder, IntPtr dataPtr, int sizeInBytes) { builder.StartVector(1, sizeInBytes, 1); builder.Add<int>(dataPtr, sizeInBytes); return builder.EndVector(); }
  public static void StartProsperityLimitBonusListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddProsperityCostFix(FlatBufferBuilder builder, float ProsperityCostFix) { builder.AddFloat(27, ProsperityCostFix, 0.0f); }
  public static void AddDwarf(FlatBufferBuilder builder, Offset<SLGGame.RefData.StructGuildFlag> DwarfOffset) { builder.AddStruct(28, DwarfOffset.Value, 0); }
  public static void AddRaider(FlatBufferBuilder builder, Offset<SLGGame.RefData.StructGuildFlag> RaiderOffset) { builder.AddStruct(29, RaiderOffset.Value, 0); }
  public static void AddWing(FlatBufferBuilder builder, Offset<SLGGame.RefData.StructGuildFlag> WingOffset) { builder.AddStruct(30, WingOffset.Value, 0); }
  public static void AddArcher(FlatBufferBuilder builder, Offset<SLGGame.RefData.StructGuildFlag> ArcherOffset) { builder.AddStruct(31, ArcherOffset.Value, 0); }
  public static void AddWitch(FlatBufferBuilder builder, Offset<SLGGame.RefData.StructGuildFlag> WitchOffset) { builder.AddStruct(32, WitchOffset.Value, 0); }
  public static void FinishSizePrefixedGeneralBuffer(FlatBufferBuilder builder, Offset<SLGGame.RefData.General> offset) { builder.FinishSizePrefixed(offset.Value); }
}


}
