/*
 * Writes the second range of fields of a FlatBuffers table named General onto a FlatBufferBuilder.
 * Each Add method records one field under a fixed slot number from 177 to 296, either as a float
 * or int scalar or as an offset to a vector or an inline StructGuildFlag struct. Vectors are built
 * first, either with a Create helper or with a Start helper followed by element writes and
 * EndVector, and each yields a VectorOffset. That offset, and every scalar or struct, is then
 * handed to the matching Add method while the table is open on the builder. The builder is the
 * only shared state, so the order of calls is what ties vectors, structs and fields together.
 */
namespace SLGGame.RefData
{

using global::System;
using global::System.Collections.Generic;
using global::FlatBuffers;

public partial struct General : IFlatbufferObject
{
  /// <summary>
  /// Slot 177 is the field index inside the table, and the reader looks for it at vtable byte 4 + 2
  /// × 177 = 358, so this number must match the one the reading side uses for this field. The
  /// trailing 0 is the default value: a value equal to it is not written unless the builder forces
  /// defaults, and the reader then returns 0 anyway.
  /// </summary>
  public static void AddInitializationMapRegionYmin(FlatBufferBuilder builder, float InitializationMapRegionYmin) { builder.AddFloat(177, InitializationMapRegionYmin, 0); }
  /// <summary>
  /// The float comparison with the default decides whether anything is written: 0f and -0f both
  /// equal 0 and are skipped, while NaN never equals 0 and is stored.
  /// </summary>
  public static void AddInitializationMapRegionYmax(FlatBufferBuilder builder, float InitializationMapRegionYmax) { builder.AddFloat(178, InitializationMapRegionYmax, 0); }
  /// <summary>
  /// Int fields follow the same rule, so passing 0 writes no data bytes. Calling an Add method
  /// twice for the same slot leaves both values in the buffer, but only the later position is kept
  /// in the slot table.
  /// </summary>
  public static void AddPublicResetTime(FlatBufferBuilder builder, int PublicResetTime) { builder.AddInt(179, PublicResetTime, 0); }
  public static void AddTaskMaxActivity(FlatBufferBuilder builder, int TaskMaxActivity) { builder.AddInt(180, TaskMaxActivity, 0); }
  public static void AddArena1ChallengeNum(FlatBufferBuilder builder, int Arena1ChallengeNum) { builder.AddInt(181, Arena1ChallengeNum, 0); }
  public static void AddArena1BuyNum(FlatBufferBuilder builder, int Arena1BuyNum) { builder.AddInt(182, Arena1BuyNum, 0); }
  public static void AddArena1Price(FlatBufferBuilder builder, int Arena1Price) { builder.AddInt(183, Arena1Price, 0); }
  /// <summary>
  /// AddOffset stores a reference to a vector that is already finished on the builder. A
  /// VectorOffset whose Value is 0, such as default(VectorOffset), equals the default and leaves
  /// the field absent.
  /// </summary>
  public static void AddArena1RewardTimes(FlatBufferBuilder builder, VectorOffset Arena1RewardTimesOffset) { builder.AddOffset(184, Arena1RewardTimesOffset.Value, 0); }
  /// <summary>
  /// Elements are pushed from last to first because the builder fills its buffer from the end
  /// toward the front. For data {10, 20, 30} it writes 30, then 20, then 10, so the finished vector
  /// reads back as 10, 20, 30. StartVector(4, n, 4) reserves space for n four-byte ints aligned to
  /// 4, plus the length prefix. An empty array gives a vector of length 0, and a null array throws
  /// on data.Length before the builder is touched. Call this before the table is started, because
  /// the builder rejects building a vector while a table is open.
  /// </summary>
  public static VectorOffset CreateArena1RewardTimesVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  /// <summary>
  /// This is the manual form of the Create helper. After this call the caller adds numElems ints in
  /// reverse order, then calls EndVector to get the offset. EndVector writes numElems as the
  /// length, so adding a different number of elements leaves the length out of step with the data.
  /// </summary>
  public static void StartArena1RewardTimesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddWoundedSoldiersPercent(FlatBufferBuilder builder, float WoundedSoldiersPercent) { builder.AddFloat(185, WoundedSoldiersPercent, 0); }
  /// <summary>
  /// CastleRank at 186, TowerLevel at 187 and AstrologyUnlockLevel at 190 each pair an Add method
  /// with Create and Start helpers shaped like Arena1RewardTimes. The same reverse-order and
  /// build-before-table rules apply to each.
  /// </summary>
  public static void AddCastleRank(FlatBufferBuilder builder, VectorOffset CastleRankOffset) { builder.AddOffset(186, CastleRankOffset.Value, 0); }
  public static VectorOffset CreateCastleRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartCastleRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddTowerLevel(FlatBufferBuilder builder, VectorOffset TowerLevelOffset) { builder.AddOffset(187, TowerLevelOffset.Value, 0); }
  public static VectorOffset CreateTowerLevelVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartTowerLevelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddBloodChangeSpeed(FlatBufferBuilder builder, float BloodChangeSpeed) { builder.AddFloat(188, BloodChangeSpeed, 0); }
  /// <summary>
  /// AddStruct stores no reference, because the StructGuildFlag is written inline in the table. The
  /// offset passed in must be the one the builder returned for a struct written immediately before
  /// this call, with nothing added in between; otherwise the builder throws because the struct is
  /// not inline. An offset of 0 equals the default and writes nothing.
  /// </summary>
  public static void AddShieldSfx(FlatBufferBuilder builder, Offset<StructGuildFlag> ShieldSfxOffset) { builder.AddStruct(189, ShieldSfxOffset.Value, 0); }
  public static void AddAstrologyUnlockLevel(FlatBufferBuilder builder, VectorOffset AstrologyUnlockLevelOffset) { builder.AddOffset(190, AstrologyUnlockLevelOffset.Value, 0); }
  public static VectorOffset CreateAstrologyUnlockLevelVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartAstrologyUnlockLevelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddPowerCalK(FlatBufferBuilder builder, float PowerCalK) { builder.AddFloat(191, PowerCalK, 0); }
  public static void AddPowerCalP(FlatBufferBuilder builder, int PowerCalP) { builder.AddInt(192, PowerCalP, 0); }
  public static void AddDungeonBattleTime(FlatBufferBuilder builder, int DungeonBattleTime) { builder.AddInt(193, DungeonBattleTime, 0); }
  /// <summary>
  /// Since each struct must be the most recent thing written, consecutive struct fields such as
  /// slots 194 and 195 need their structs created one at a time, each right before its own Add
  /// call. If both structs are created first, the earlier one can no longer be added.
  /// </summary>
  public static void AddBuildingIdleSfx(FlatBufferBuilder builder, Offset<StructGuildFlag> BuildingIdleSfxOffset) { builder.AddStruct(194, BuildingIdleSfxOffset.Value, 0); }
  public static void AddPlayerCityShieldSfx(FlatBufferBuilder builder, Offset<StructGuildFlag> PlayerCityShieldSfxOffset) { builder.AddStruct(195, PlayerCityShieldSfxOffset.Value, 0); }
  public static void AddRankingListNeedIntegral(FlatBufferBuilder builder, int RankingListNeedIntegral) { builder.AddInt(196, RankingListNeedIntegral, 0); }
  /// <summary>
  /// The rank icons, reward icons and backgrounds occupy slots 197 to 208 as literal numbers. A new
  /// field therefore needs an unused slot rather than a renumbering, since renumbering would make
  /// existing buffers resolve to the wrong fields.
  /// </summary>
  public static void AddRankIcon1(FlatBufferBuilder builder, Offset<StructGuildFlag> RankIcon1Offset) { builder.AddStruct(197, RankIcon1Offset.Value, 0); }
  public static void AddRankIcon2(FlatBufferBuilder builder, Offset<StructGuildFlag> RankIcon2Offset) { builder.AddStruct(198, RankIcon2Offset.Value, 0); }
  public static void AddRankIcon3(FlatBufferBuilder builder, Offset<StructGuildFlag> RankIcon3Offset) { builder.AddStruct(199, RankIcon3Offset.Value, 0); }
  public static void AddRankRewardIcon1(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon1Offset) { builder.AddStruct(200, RankRewardIcon1Offset.Value, 0); }
  public static void AddRankRewardIcon2(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon2Offset) { builder.AddStruct(201, RankRewardIcon2Offset.Value, 0); }
  public static void AddRankRewardIcon3(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon3Offset) { builder.AddStruct(202, RankRewardIcon3Offset.Value, 0); }
  public static void AddRankRewardIcon4(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon4Offset) { builder.AddStruct(203, RankRewardIcon4Offset.Value, 0); }
  public static void AddRankBg0(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg0Offset) { builder.AddStruct(204, RankBg0Offset.Value, 0); }
  public static void AddRankBg1(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg1Offset) { builder.AddStruct(205, RankBg1Offset.Value, 0); }
  public static void AddRankBg2(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg2Offset) { builder.AddStruct(206, RankBg2Offset.Value, 0); }
  public static void AddRankBg3(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg3Offset) { builder.AddStruct(207, RankBg3Offset.Value, 0); }
  public static void AddRankBg4(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg4Offset) { builder.AddStruct(208, RankBg4Offset.Value, 0); }
  public static void AddAbandonGuildCityLimit(FlatBufferBuilder builder, int AbandonGuildCityLimit) { builder.AddInt(209, AbandonGuildCityLimit, 0); }
  public static void AddWorldCityWarTime(FlatBufferBuilder builder, int WorldCityWarTime) { builder.AddInt(210, WorldCityWarTime, 0); }
  public static void AddAbandonedCityProtectTime(FlatBufferBuilder builder, int AbandonedCityProtectTime) { builder.AddInt(211, AbandonedCityProtectTime, 0); }
  public static void AddCollectSpeedByCity(FlatBufferBuilder builder, float CollectSpeedByCity) { builder.AddFloat(212, CollectSpeedByCity, 0); }
  /// <summary>
  /// The ints at slots 213 to 217 cannot tell a stored 0 apart from an absent field when read back,
  /// because both yield the default.
  /// </summary>
  public static void AddBGMCity(FlatBufferBuilder builder, int BGMCity) { builder.AddInt(213, BGMCity, 0); }
  public static void AddBGMWorld(FlatBufferBuilder builder, int BGMWorld) { builder.AddInt(214, BGMWorld, 0); }
  public static void AddBGMGuild(FlatBufferBuilder builder, int BGMGuild) { builder.AddInt(215, BGMGuild, 0); }
  public static void AddBGMPvP(FlatBufferBuilder builder, int BGMPvP) { builder.AddInt(216, BGMPvP, 0); }
  public static void AddBGMPvE(FlatBufferBuilder builder, int BGMPvE) { builder.AddInt(217, BGMPvE, 0); }
  public static void AddGiftBag(FlatBufferBuilder builder, VectorOffset GiftBagOffset) { builder.AddOffset(218, GiftBagOffset.Value, 0); }
  /// <summary>
  /// Each EnumGiftType value is cast to sbyte and stored in one byte, so the vector uses element
  /// size 1 and alignment 1. With a two-element array, the second element is written first and
  /// reads back second.
  /// </summary>
  public static VectorOffset CreateGiftBagVector(FlatBufferBuilder builder, EnumGiftType[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
  /// <summary>
  /// This is the manual form of the same byte vector: numElems one-byte entries, added with
  /// AddSbyte in reverse order before EndVector.
  /// </summary>
  public static void StartGiftBagVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
  public static void AddAbandonGuildCityCountDown(FlatBufferBuilder builder, int AbandonGuildCityCountDown) { builder.AddInt(219, AbandonGuildCityCountDown, 0); }
  public static void AddGuildApplyLimit(FlatBufferBuilder builder, int GuildApplyLimit) { builder.AddInt(220, GuildApplyLimit, 0); }
  public static void AddGuildAppliedLimit(FlatBufferBuilder builder, int GuildAppliedLimit) { builder.AddInt(221, GuildAppliedLimit, 0); }
  public static void AddGuildAutoDisbandedDay(FlatBufferBuilder builder, int GuildAutoDisbandedDay) { builder.AddInt(222, GuildAutoDisbandedDay, 0); }
  public static void AddGuildAutoDisbandedLimit(FlatBufferBuilder builder, int GuildAutoDisbandedLimit) { builder.AddInt(223, GuildAutoDisbandedLimit, 0); }
  public static void AddGuildUnlockLevel(FlatBufferBuilder builder, int GuildUnlockLevel) { builder.AddInt(224, GuildUnlockLevel, 0); }
  public static void AddRecallTokenGoodId(FlatBufferBuilder builder, int RecallTokenGoodId) { builder.AddInt(225, RecallTokenGoodId, 0); }
  public static void AddMarchSpeedUpGoodId(FlatBufferBuilder builder, int MarchSpeedUpGoodId) { builder.AddInt(226, MarchSpeedUpGoodId, 0); }
  /// <summary>
  /// The caller writes the elements for slot 227 directly between StartPlayerInitialVector and
  /// EndVector, then passes the resulting offset here.
  /// </summary>
  public static void AddPlayerInitial(FlatBufferBuilder builder, VectorOffset PlayerInitialOffset) { builder.AddOffset(227, PlayerInitialOffset.Value, 0); }
  /// <summary>
  /// Element size 8 with alignment 4 means each entry is eight bytes wide and needs only 4-byte
  /// alignment, so the caller must write each entry's bytes itself, last entry first. For numElems
  /// = 3 this reserves 24 bytes of elements plus the 4-byte length.
  /// </summary>
  public static void StartPlayerInitialVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddDefaulthospitalsoldiers(FlatBufferBuilder builder, VectorOffset DefaulthospitalsoldiersOffset) { builder.AddOffset(228, DefaulthospitalsoldiersOffset.Value, 0); }
  /// <summary>
  /// The hospital vectors at slots 228 and 229 are built like the other int vectors. Each needs its
  /// own EndVector before the next StartVector, because the builder allows only one object in
  /// progress at a time.
  /// </summary>
  public static VectorOffset CreateDefaulthospitalsoldiersVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartDefaulthospitalsoldiersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddDefaulthospitalnum(FlatBufferBuilder builder, VectorOffset DefaulthospitalnumOffset) { builder.AddOffset(229, DefaulthospitalnumOffset.Value, 0); }
  public static VectorOffset CreateDefaulthospitalnumVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartDefaulthospitalnumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddGuideGoodsHero(FlatBufferBuilder builder, int GuideGoodsHero) { builder.AddInt(230, GuideGoodsHero, 0); }
  /// <summary>
  /// The seven colour fields from white to gold take slots 231 to 237. Each later seven-slot group
  /// repeats the same colour order, and a reader relates a colour to its field only through these
  /// numbers.
  /// </summary>
  public static void AddWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> whiteOffset) { builder.AddStruct(231, whiteOffset.Value, 0); }
  public static void AddGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> greenOffset) { builder.AddStruct(232, greenOffset.Value, 0); }
  public static void AddBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> blueOffset) { builder.AddStruct(233, blueOffset.Value, 0); }
  public static void AddPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> purpleOffset) { builder.AddStruct(234, purpleOffset.Value, 0); }
  public static void AddOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> orangeOffset) { builder.AddStruct(235, orangeOffset.Value, 0); }
  public static void AddRed(FlatBufferBuilder builder, Offset<StructGuildFlag> redOffset) { builder.AddStruct(236, redOffset.Value, 0); }
  public static void AddGold(FlatBufferBuilder builder, Offset<StructGuildFlag> goldOffset) { builder.AddStruct(237, goldOffset.Value, 0); }
  /// <summary>
  /// This level-background group starts at 238, seven slots after 231, so each colour keeps the
  /// same position within its block.
  /// </summary>
  public static void AddWhiteLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> whiteLvBgOffset) { builder.AddStruct(238, whiteLvBgOffset.Value, 0); }
  public static void AddGreenLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> greenLvBgOffset) { builder.AddStruct(239, greenLvBgOffset.Value, 0); }
  public static void AddBlueLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> blueLvBgOffset) { builder.AddStruct(240, blueLvBgOffset.Value, 0); }
  public static void AddPurpleLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> purpleLvBgOffset) { builder.AddStruct(241, purpleLvBgOffset.Value, 0); }
  public static void AddOrangeLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> orangeLvBgOffset) { builder.AddStruct(242, orangeLvBgOffset.Value, 0); }
  public static void AddRedLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> redLvBgOffset) { builder.AddStruct(243, redLvBgOffset.Value, 0); }
  public static void AddGoldLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> goldLvBgOffset) { builder.AddStruct(244, goldLvBgOffset.Value, 0); }
  /// <summary>
  /// Hero backgrounds, hero frames and hero level backgrounds follow in blocks at 245–251, 252–258
  /// and 259–265. Each block holds seven inline struct fields in the same colour order.
  /// </summary>
  public static void AddHeroBgWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgWhiteOffset) { builder.AddStruct(245, HeroBgWhiteOffset.Value, 0); }
  public static void AddHeroBgGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgGreenOffset) { builder.AddStruct(246, HeroBgGreenOffset.Value, 0); }
  public static void AddHeroBgBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgBlueOffset) { builder.AddStruct(247, HeroBgBlueOffset.Value, 0); }
  public static void AddHeroBgPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgPurpleOffset) { builder.AddStruct(248, HeroBgPurpleOffset.Value, 0); }
  public static void AddHeroBgOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgOrangeOffset) { builder.AddStruct(249, HeroBgOrangeOffset.Value, 0); }
  public static void AddHeroBgRed(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgRedOffset) { builder.AddStruct(250, HeroBgRedOffset.Value, 0); }
  public static void AddHeroBgGold(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgGoldOffset) { builder.AddStruct(251, HeroBgGoldOffset.Value, 0); }
  public static void AddHeroFrameWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameWhiteOffset) { builder.AddStruct(252, HeroFrameWhiteOffset.Value, 0); }
  public static void AddHeroFrameGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameGreenOffset) { builder.AddStruct(253, HeroFrameGreenOffset.Value, 0); }
  public static void AddHeroFrameBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameBlueOffset) { builder.AddStruct(254, HeroFrameBlueOffset.Value, 0); }
  public static void AddHeroFramePurple(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFramePurpleOffset) { builder.AddStruct(255, HeroFramePurpleOffset.Value, 0); }
  public static void AddHeroFrameOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameOrangeOffset) { builder.AddStruct(256, HeroFrameOrangeOffset.Value, 0); }
  public static void AddHeroFrameRed(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameRedOffset) { builder.AddStruct(257, HeroFrameRedOffset.Value, 0); }
  public static void AddHeroFrameGold(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameGoldOffset) { builder.AddStruct(258, HeroFrameGoldOffset.Value, 0); }
  public static void AddHeroLvBgWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgWhiteOffset) { builder.AddStruct(259, HeroLvBgWhiteOffset.Value, 0); }
  public static void AddHeroLvBgGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgGreenOffset) { builder.AddStruct(260, HeroLvBgGreenOffset.Value, 0); }
  public static void AddHeroLvBgBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgBlueOffset) { builder.AddStruct(261, HeroLvBgBlueOffset.Value, 0); }
  public static void AddHeroLvBgPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgPurpleOffset) { builder.AddStruct(262, HeroLvBgPurpleOffset.Value, 0); }
  public static void AddHeroLvBgOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgOrangeOffset) { builder.AddStruct(263, HeroLvBgOrangeOffset.Value, 0); }
  public static void AddHeroLvBgRed(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgRedOffset) { builder.AddStruct(264, HeroLvBgRedOffset.Value, 0); }
  public static void AddHeroLvBgGold(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgGoldOffset) { builder.AddStruct(265, HeroLvBgGoldOffset.Value, 0); }
  public static void AddItemFrameWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameWhiteOffset) { builder.AddStruct(266, ItemFrameWhiteOffset.Value, 0); }
  public static void AddItemFrameGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameGreenOffset) { builder.AddStruct(267, ItemFrameGreenOffset.Value, 0); }
  public static void AddItemFrameBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameBlueOffset) { builder.AddStruct(268, ItemFrameBlueOffset.Value, 0); }
  public static void AddItemFramePurple(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFramePurpleOffset) { builder.AddStruct(269, ItemFramePurpleOffset.Value, 0); }
  public static void AddItemFrameOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameOrangeOffset) { builder.AddStruct(270, ItemFrameOrangeOffset.Value, 0); }
  public static void AddItemFrameRed(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameRedOffset) { builder.AddStruct(271, ItemFrameRedOffset.Value, 0); }
  public static void AddItemFrameGold(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameGoldOffset) { builder.AddStruct(272, ItemFrameGoldOffset.Value, 0); }
  /// <summary>
  /// The five box reward fields at slots 273 to 277 are also inline StructGuildFlag structs, so
  /// each one needs its struct written just before its Add call.
  /// </summary>
  public static void AddBoxreward01(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward01Offset) { builder.AddStruct(273, Boxreward01Offset.Value, 0); }
  public static void AddBoxreward02(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward02Offset) { builder.AddStruct(274, Boxreward02Offset.Value, 0); }
  public static void AddBoxreward03(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward03Offset) { builder.AddStruct(275, Boxreward03Offset.Value, 0); }
  public static void AddBoxreward04(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward04Offset) { builder.AddStruct(276, Boxreward04Offset.Value, 0); }
  public static void AddBoxreward05(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward05Offset) { builder.AddStruct(277, Boxreward05Offset.Value, 0); }
  /// <summary>
  /// The four buff fields at slots 278 to 281 use the same inline struct rule.
  /// </summary>
  public static void AddCharmbuff(FlatBufferBuilder builder, Offset<StructGuildFlag> CharmbuffOffset) { builder.AddStruct(278, CharmbuffOffset.Value, 0); }
  public static void AddStrengthbuff(FlatBufferBuilder builder, Offset<StructGuildFlag> strengthbuffOffset) { builder.AddStruct(279, strengthbuffOffset.Value, 0); }
  public static void AddIntellectbuff(FlatBufferBuilder builder, Offset<StructGuildFlag> intellectbuffOffset) { builder.AddStruct(280, intellectbuffOffset.Value, 0); }
  public static void AddPhysiquebuff(FlatBufferBuilder builder, Offset<StructGuildFlag> physiquebuffOffset) { builder.AddStruct(281, physiquebuffOffset.Value, 0); }
  /// <summary>
  /// The item backgrounds at 282 to 288 close out the struct blocks in colour order. Slots after
  /// this point hold ints and vectors.
  /// </summary>
  public static void AddItemBgWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgWhiteOffset) { builder.AddStruct(282, ItemBgWhiteOffset.Value, 0); }
  public static void AddItemBgGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgGreenOffset) { builder.AddStruct(283, ItemBgGreenOffset.Value, 0); }
  public static void AddItemBgBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgBlueOffset) { builder.AddStruct(284, ItemBgBlueOffset.Value, 0); }
  public static void AddItemBgPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgPurpleOffset) { builder.AddStruct(285, ItemBgPurpleOffset.Value, 0); }
  public static void AddItemBgOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgOrangeOffset) { builder.AddStruct(286, ItemBgOrangeOffset.Value, 0); }
  public static void AddItemBgRed(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgRedOffset) { builder.AddStruct(287, ItemBgRedOffset.Value, 0); }
  public static void AddItemBgGold(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgGoldOffset) { builder.AddStruct(288, ItemBgGoldOffset.Value, 0); }
  /// <summary>
  /// The equipment level limits at slots 289 to 294 are ints with a default of 0, so a limit of 0
  /// is never stored.
  /// </summary>
  public static void AddEquipLvLimitGreen(FlatBufferBuilder builder, int EquipLvLimitGreen) { builder.AddInt(289, EquipLvLimitGreen, 0); }
  public static void AddEquipLvLimitBlue(FlatBufferBuilder builder, int EquipLvLimitBlue) { builder.AddInt(290, EquipLvLimitBlue, 0); }
  public static void AddEquipLvLimitPurple(FlatBufferBuilder builder, int EquipLvLimitPurple) { builder.AddInt(291, EquipLvLimitPurple, 0); }
  public static void AddEquipLvLimitOrange(FlatBufferBuilder builder, int EquipLvLimitOrange) { builder.AddInt(292, EquipLvLimitOrange, 0); }
  public static void AddEquipLvLimitRed(FlatBufferBuilder builder, int EquipLvLimitRed) { builder.AddInt(293, EquipLvLimitRed, 0); }
  public static void AddEquipLvLimitGold(FlatBufferBuilder builder, int EquipLvLimitGold) { builder.AddInt(294, EquipLvLimitGold, 0); }
  public static void AddDefaultBarrackssoldiers(FlatBufferBuilder builder, VectorOffset DefaultBarrackssoldiersOffset) { builder.AddOffset(295, DefaultBarrackssoldiersOffset.Value, 0); }
  /// <summary>
  /// Even an empty array produces a real, nonzero offset, so the field is present with length 0.
  /// Skipping AddDefaultBarrackssoldiers instead leaves the field absent, and readers can tell
  /// these two cases apart by checking whether the field is present.
  /// </summary>
  public static VectorOffset CreateDefaultBarrackssoldiersVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartDefaultBarrackssoldiersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Slot 296 is the highest slot written here. When it is set, the builder's vtable covers 297
  /// slots, which is 4 + 2 × 297 = 598 bytes, because trimming of unset trailing slots stops at the
  /// last slot that is set.
  /// </summary>
  public static void AddDefaultBarracksnum(FlatBufferBuilder builder, VectorOffset DefaultBarracksnumOffset) { builder.AddOffset(296, DefaultBarracksnumOffset.Value, 0); }
}


}
