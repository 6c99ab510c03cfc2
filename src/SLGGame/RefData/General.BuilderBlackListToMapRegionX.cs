/*
 * Static helpers that write the fields of the General table, slots 88 through 176, into a
 * FlatBufferBuilder. Scalar adders store an int or float in a numbered slot. Vector adders store
 * the offset of a vector finished earlier, and struct adders record a struct written inline just
 * before the call. Each int, enum or string vector can be built with a Create method that copies a
 * whole array, or with a Start method after which the caller pushes elements and calls EndVector.
 * Vectors and strings must be finished before the table is started, while the Add calls run
 * between the builder's StartTable and EndTable, in any order among themselves.
 */
namespace SLGGame.RefData
{
    using global::System;
    using global::FlatBuffers;
    
    public partial struct General : IFlatbufferObject
    {
        /// <summary>
        /// The first argument to AddInt is the field slot the reader looks up, so 88 here must
        /// match the accessor for this field; renumbering breaks every buffer already written. The
        /// last argument is the default. If balckListLimit equals 0, the builder writes nothing
        /// unless ForceDefaults is set, and a reader then gets 0 back anyway.
        /// </summary>
        public static void AddBalckListLimit(FlatBufferBuilder builder, int balckListLimit) { builder.AddInt(88, balckListLimit, 0); }
        public static void AddChatRowLimit(FlatBufferBuilder builder, int chatRowLimit) { builder.AddInt(89, chatRowLimit, 0); }
        /// <summary>
        /// Stores only the offset of a vector that must already be complete. A VectorOffset of 0
        /// equals the default passed here, so it is skipped and the field reads as absent rather
        /// than as an empty vector.
        /// </summary>
        public static void AddEmojiIcon(FlatBufferBuilder builder, VectorOffset emojiIconOffset) { builder.AddOffset(90, emojiIconOffset.Value, 0); }
        /// <summary>
        /// Each element here takes 8 bytes with 4-byte alignment, so these are fixed-size inline
        /// elements, not ints. No Create helper exists for this field. The caller must write each
        /// element's bytes itself, last element first, then call EndVector and pass the result to
        /// AddEmojiIcon.
        /// </summary>
        public static void StartEmojiIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        /// <summary>
        /// Stored independently of the EmojiIcon vector; nothing here checks that this count agrees
        /// with that vector's length.
        /// </summary>
        public static void AddEmojiNum(FlatBufferBuilder builder, int emojiNum) { builder.AddInt(91, emojiNum, 0); }
        /// <summary>
        /// Pairs with CreateHeroExpPramVector or StartHeroExpPramVector below. The vector must be
        /// ended before this table was started, because the builder refuses to nest a vector inside
        /// an open table.
        /// </summary>
        public static void AddHeroExpPram(FlatBufferBuilder builder, VectorOffset heroExpPramOffset) { builder.AddOffset(92, heroExpPramOffset.Value, 0); }
        /// <summary>
        /// The builder fills its buffer from the end toward the front, so the loop pushes elements
        /// last to first to keep the array's order. For data {10, 20, 30}, i runs 2, 1, 0 and adds
        /// 30, 20, 10, and a reader indexing the vector sees 10, 20, 30. StartVector(4, 3, 4) first
        /// aligns room for 12 bytes plus the length prefix. An empty array yields a valid
        /// zero-length vector, which differs from leaving the field unset.
        /// </summary>
        public static VectorOffset CreateHeroExpPramVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        /// <summary>
        /// Manual form of the Create method above: after this call, push numElems ints with
        /// builder.AddInt in reverse order, then call builder.EndVector. Pushing a different number
        /// of elements than numElems leaves the reserved alignment out of step with the actual
        /// length.
        /// </summary>
        public static void StartHeroExpPramVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddLevelGoldPram(FlatBufferBuilder builder, VectorOffset levelGoldPramOffset) { builder.AddOffset(93, levelGoldPramOffset.Value, 0); }
        /// <summary>
        /// Same reverse-push scheme as CreateHeroExpPramVector, for slot 93; the elements are
        /// copied, so later changes to data do not affect the buffer.
        /// </summary>
        public static VectorOffset CreateLevelGoldPramVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartLevelGoldPramVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddHeroExpPram2(FlatBufferBuilder builder, VectorOffset heroExpPram2Offset) { builder.AddOffset(94, heroExpPram2Offset.Value, 0); }
        public static VectorOffset CreateHeroExpPram2Vector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartHeroExpPram2Vector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddRefreshPrice(FlatBufferBuilder builder, VectorOffset refreshPriceOffset) { builder.AddOffset(95, refreshPriceOffset.Value, 0); }
        public static VectorOffset CreateRefreshPriceVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartRefreshPriceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        /// <summary>
        /// Slots 96 to 99 are plain ints with default 0, so writing 0 to any of them costs no bytes
        /// and reads back the same as never calling the adder.
        /// </summary>
        public static void AddMarchSpeedUp(FlatBufferBuilder builder, int marchSpeedUp) { builder.AddInt(96, marchSpeedUp, 0); }
        public static void AddCurrentMaxHeroLevel(FlatBufferBuilder builder, int currentMaxHeroLevel) { builder.AddInt(97, currentMaxHeroLevel, 0); }
        public static void AddCurrentMaxHeroStar(FlatBufferBuilder builder, int currentMaxHeroStar) { builder.AddInt(98, currentMaxHeroStar, 0); }
        public static void AddCurrentMaxHeroRank(FlatBufferBuilder builder, int currentMaxHeroRank) { builder.AddInt(99, currentMaxHeroRank, 0); }
        /// <summary>
        /// The vector holds one int per entry. Whatever index a reader maps to a rank comes from
        /// array order, which the reverse push in the Create method below keeps.
        /// </summary>
        public static void AddStratocracySkillLimitByRank(FlatBufferBuilder builder, VectorOffset stratocracySkillLimitByRankOffset) { builder.AddOffset(100, stratocracySkillLimitByRankOffset.Value, 0); }
        public static VectorOffset CreateStratocracySkillLimitByRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartStratocracySkillLimitByRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        /// <summary>
        /// Float fields use a default of 0.0. A value of exactly 0 is skipped, and any non-zero
        /// value, including a very small one, is written as a 4-byte float, so doubles passed in
        /// lose precision at the call site.
        /// </summary>
        public static void AddForceDisplacementParameter(FlatBufferBuilder builder, float forceDisplacementParameter) { builder.AddFloat(101, forceDisplacementParameter, 0.0); }
        public static void AddForceIndexParameter(FlatBufferBuilder builder, float forceIndexParameter) { builder.AddFloat(102, forceIndexParameter, 0.0); }
        public static void AddForceSlopeParameter(FlatBufferBuilder builder, float forceSlopeParameter) { builder.AddFloat(103, forceSlopeParameter, 0.0); }
        public static void AddAttackCorrectionParameter(FlatBufferBuilder builder, float attackCorrectionParameter) { builder.AddFloat(104, attackCorrectionParameter, 0.0); }
        public static void AddDefenceCorrectionParameter(FlatBufferBuilder builder, float defenceCorrectionParameter) { builder.AddFloat(105, defenceCorrectionParameter, 0.0); }
        public static void AddDamageCorrectionParameter(FlatBufferBuilder builder, float damageCorrectionParameter) { builder.AddFloat(106, damageCorrectionParameter, 0.0); }
        /// <summary>
        /// Slots 107 to 113 are independent float coefficients. Each one is written only when
        /// non-zero, so the table grows by one entry per coefficient actually set.
        /// </summary>
        public static void AddIntellectDamageAdditionCoefficient(FlatBufferBuilder builder, float intellectDamageAdditionCoefficient) { builder.AddFloat(107, intellectDamageAdditionCoefficient, 0.0); }
        public static void AddStrengthDamageAdditionCoefficient(FlatBufferBuilder builder, float strengthDamageAdditionCoefficient) { builder.AddFloat(108, strengthDamageAdditionCoefficient, 0.0); }
        public static void AddPhysiqueDamageAdditionCoefficient(FlatBufferBuilder builder, float physiqueDamageAdditionCoefficient) { builder.AddFloat(109, physiqueDamageAdditionCoefficient, 0.0); }
        public static void AddIntellectDamageReductionCoefficient(FlatBufferBuilder builder, float intellectDamageReductionCoefficient) { builder.AddFloat(110, intellectDamageReductionCoefficient, 0.0); }
        public static void AddStrengthDamageReductionCoefficient(FlatBufferBuilder builder, float strengthDamageReductionCoefficient) { builder.AddFloat(111, strengthDamageReductionCoefficient, 0.0); }
        public static void AddPhysiqueDamageReductionCoefficient(FlatBufferBuilder builder, float physiqueDamageReductionCoefficient) { builder.AddFloat(112, physiqueDamageReductionCoefficient, 0.0); }
        public static void AddRestraintReductionCoefficient(FlatBufferBuilder builder, float RestraintReductionCoefficient) { builder.AddFloat(113, RestraintReductionCoefficient, 0.0); }
        /// <summary>
        /// Points at the 8-byte-element vector started with StartHeroHpConditionVector below; the
        /// offset must come from that vector's EndVector call.
        /// </summary>
        public static void AddHeroHpCondition(FlatBufferBuilder builder, VectorOffset HeroHpConditionOffset) { builder.AddOffset(114, HeroHpConditionOffset.Value, 0); }
        /// <summary>
        /// Like the EmojiIcon vector, each element is 8 bytes aligned to 4 with no Create helper.
        /// Elements must be written in reverse, and each one's bytes must be laid out in the order
        /// the reader expects for a single element.
        /// </summary>
        public static void StartHeroHpConditionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static void AddTestScenceBattleSpeed(FlatBufferBuilder builder, float TestScenceBattleSpeed) { builder.AddFloat(115, TestScenceBattleSpeed, 0.0); }
        public static void AddTwiceBattleSpeed(FlatBufferBuilder builder, float TwiceBattleSpeed) { builder.AddFloat(116, TwiceBattleSpeed, 0.0); }
        public static void AddBlackScreenFreezeTime(FlatBufferBuilder builder, float BlackScreenFreezeTime) { builder.AddFloat(117, BlackScreenFreezeTime, 0.0); }
        public static void AddHeroSkilllFlashSfx(FlatBufferBuilder builder, int HeroSkilllFlashSfx) { builder.AddInt(118, HeroSkilllFlashSfx, 0); }
        public static void AddSkillShieldSfx(FlatBufferBuilder builder, int SkillShieldSfx) { builder.AddInt(119, SkillShieldSfx, 0); }
        public static void AddTutorialAllyTeam(FlatBufferBuilder builder, int TutorialAllyTeam) { builder.AddInt(120, TutorialAllyTeam, 0); }
        public static void AddTutorialEnemyTeam(FlatBufferBuilder builder, int TutorialEnemyTeam) { builder.AddInt(121, TutorialEnemyTeam, 0); }
        /// <summary>
        /// Slot 122 takes the id list built with CreatePlayerBuffIdListVector or its Start variant;
        /// duplicates and order are kept exactly as supplied.
        /// </summary>
        public static void AddPlayerBuffIdList(FlatBufferBuilder builder, VectorOffset PlayerBuffIdListOffset) { builder.AddOffset(122, PlayerBuffIdListOffset.Value, 0); }
        public static VectorOffset CreatePlayerBuffIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartPlayerBuffIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddFrozenPhysDmgReduction(FlatBufferBuilder builder, int FrozenPhysDmgReduction) { builder.AddInt(123, FrozenPhysDmgReduction, 0); }
        public static void AddPetrifactionMagicDmgReduction(FlatBufferBuilder builder, int PetrifactionMagicDmgReduction) { builder.AddInt(124, PetrifactionMagicDmgReduction, 0); }
        public static void AddWallFinalDmgReductionCoefficient(FlatBufferBuilder builder, float WallFinalDmgReductionCoefficient) { builder.AddFloat(125, WallFinalDmgReductionCoefficient, 0.0); }
        public static void AddMagicGunDamageAdditionCoefficient(FlatBufferBuilder builder, float MagicGunDamageAdditionCoefficient) { builder.AddFloat(126, MagicGunDamageAdditionCoefficient, 0.0); }
        public static void AddRocketCarDamageAdditionCoefficient(FlatBufferBuilder builder, float RocketCarDamageAdditionCoefficient) { builder.AddFloat(127, RocketCarDamageAdditionCoefficient, 0.0); }
        /// <summary>
        /// Slots 128 and 129 are single ints, stored like the other scalar fields and skipped when
        /// 0.
        /// </summary>
        public static void AddActorIdToMagicGun(FlatBufferBuilder builder, int ActorIdToMagicGun) { builder.AddInt(128, ActorIdToMagicGun, 0); }
        public static void AddActorIdToRocketCar(FlatBufferBuilder builder, int ActorIdToRocketCar) { builder.AddInt(129, ActorIdToRocketCar, 0); }
        public static void AddHypnosisCompelTime(FlatBufferBuilder builder, float HypnosisCompelTime) { builder.AddFloat(130, HypnosisCompelTime, 0.0); }
        public static void AddDispelSfx(FlatBufferBuilder builder, int DispelSfx) { builder.AddInt(131, DispelSfx, 0); }
        public static void AddPurifySfx(FlatBufferBuilder builder, int PurifySfx) { builder.AddInt(132, PurifySfx, 0); }
        /// <summary>
        /// Slots 133 and 134 are two separate int vectors. Nothing here ties their lengths
        /// together, so any pairing by index between them is up to the code that fills them.
        /// </summary>
        public static void AddBartizanScienceIdList(FlatBufferBuilder builder, VectorOffset BartizanScienceIdListOffset) { builder.AddOffset(133, BartizanScienceIdListOffset.Value, 0); }
        public static VectorOffset CreateBartizanScienceIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartBartizanScienceIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddBartizanActorIdList(FlatBufferBuilder builder, VectorOffset BartizanActorIdListOffset) { builder.AddOffset(134, BartizanActorIdListOffset.Value, 0); }
        public static VectorOffset CreateBartizanActorIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartBartizanActorIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddInitialBartizanActorId(FlatBufferBuilder builder, int InitialBartizanActorId) { builder.AddInt(135, InitialBartizanActorId, 0); }
        public static void AddAstrologyStartTime(FlatBufferBuilder builder, float AstrologyStartTime) { builder.AddFloat(136, AstrologyStartTime, 0.0); }
        public static void AddPurifyEachRoundLevel(FlatBufferBuilder builder, int PurifyEachRoundLevel) { builder.AddInt(137, PurifyEachRoundLevel, 0); }
        /// <summary>
        /// AddStruct differs from AddOffset: the struct's bytes must be written inline immediately
        /// before this call. The library checks that the given offset is the builder's current
        /// position and fails otherwise, so no other Add or Create call may come between building
        /// the struct and adding it.
        /// </summary>
        public static void AddActorCampTypeIconMyth(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconMythOffset) { builder.AddStruct(138, ActorCampTypeIconMythOffset.Value, 0); }
        public static void AddActorCampTypeIconFantasy(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconFantasyOffset) { builder.AddStruct(139, ActorCampTypeIconFantasyOffset.Value, 0); }
        public static void AddActorCampTypeIconHistory(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconHistoryOffset) { builder.AddStruct(140, ActorCampTypeIconHistoryOffset.Value, 0); }
        public static void AddActorCampTypeIconChaos(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconChaosOffset) { builder.AddStruct(141, ActorCampTypeIconChaosOffset.Value, 0); }
        /// <summary>
        /// Same inline-struct rule as the camp-type icons above. Slots 138 to 142 each need their
        /// own struct written just before their own Add call.
        /// </summary>
        public static void AddTeamIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> TeamIconOffset) { builder.AddStruct(142, TeamIconOffset.Value, 0); }
        public static void AddStratocracySkillUnlockLevel(FlatBufferBuilder builder, VectorOffset stratocracySkillUnlockLevelOffset) { builder.AddOffset(143, stratocracySkillUnlockLevelOffset.Value, 0); }
        public static VectorOffset CreateStratocracySkillUnlockLevelVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartStratocracySkillUnlockLevelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddRePlayerName(FlatBufferBuilder builder, int RePlayerName) { builder.AddInt(144, RePlayerName, 0); }
        /// <summary>
        /// Slot 145 holds a vector of string offsets, not of string bytes; the strings must be
        /// created, with CreateString for example, before the vector is started.
        /// </summary>
        public static void AddMasterPassiveEffectSum(FlatBufferBuilder builder, VectorOffset MasterPassiveEffectSumOffset) { builder.AddOffset(145, MasterPassiveEffectSumOffset.Value, 0); }
        /// <summary>
        /// Each StringOffset is pushed with AddOffset, which turns the stored absolute offset into
        /// a position relative to the slot being written. For that to work, every string must
        /// already sit in the buffer. Strings are pushed last to first, so the vector's order
        /// matches the array.
        /// </summary>
        public static VectorOffset CreateMasterPassiveEffectSumVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        /// <summary>
        /// After this call, push each string's offset with builder.AddOffset, last string first,
        /// then call EndVector; the strings themselves must all be created before this Start call.
        /// </summary>
        public static void StartMasterPassiveEffectSumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddCostReset(FlatBufferBuilder builder, int CostReset) { builder.AddInt(146, CostReset, 0); }
        public static void AddTestActor(FlatBufferBuilder builder, VectorOffset testActorOffset) { builder.AddOffset(147, testActorOffset.Value, 0); }
        public static VectorOffset CreateTestActorVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartTestActorVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddTestArmyApparatus(FlatBufferBuilder builder, int testArmyApparatus) { builder.AddInt(148, testArmyApparatus, 0); }
        /// <summary>
        /// Slots 149 to 153 are plain ints with default 0. Zero values are dropped from the buffer
        /// and read back as 0.
        /// </summary>
        public static void AddDrummerShopRefreshTime(FlatBufferBuilder builder, int drummerShopRefreshTime) { builder.AddInt(149, drummerShopRefreshTime, 0); }
        public static void AddDrummerShopLuckgift(FlatBufferBuilder builder, int drummerShopLuckgift) { builder.AddInt(150, drummerShopLuckgift, 0); }
        /// <summary>
        /// Slots 151 and 152 are separate ints; nothing here checks that the minimum is at most the
        /// maximum.
        /// </summary>
        public static void AddMasterNameMin(FlatBufferBuilder builder, int MasterNameMin) { builder.AddInt(151, MasterNameMin, 0); }
        public static void AddMasterNameMax(FlatBufferBuilder builder, int MasterNameMax) { builder.AddInt(152, MasterNameMax, 0); }
        public static void AddRebirthPrice(FlatBufferBuilder builder, int RebirthPrice) { builder.AddInt(153, RebirthPrice, 0); }
        /// <summary>
        /// Slots 154 to 158 each take their own int vector. They are built the same way but stay
        /// independent, so lengths may differ between them.
        /// </summary>
        public static void AddDwarfRank(FlatBufferBuilder builder, VectorOffset DwarfRankOffset) { builder.AddOffset(154, DwarfRankOffset.Value, 0); }
        public static VectorOffset CreateDwarfRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartDwarfRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddWingRank(FlatBufferBuilder builder, VectorOffset WingRankOffset) { builder.AddOffset(155, WingRankOffset.Value, 0); }
        public static VectorOffset CreateWingRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartWingRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddRaiderRank(FlatBufferBuilder builder, VectorOffset RaiderRankOffset) { builder.AddOffset(156, RaiderRankOffset.Value, 0); }
        public static VectorOffset CreateRaiderRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartRaiderRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddArcherRank(FlatBufferBuilder builder, VectorOffset ArcherRankOffset) { builder.AddOffset(157, ArcherRankOffset.Value, 0); }
        public static VectorOffset CreateArcherRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartArcherRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddWitchRank(FlatBufferBuilder builder, VectorOffset WitchRankOffset) { builder.AddOffset(158, WitchRankOffset.Value, 0); }
        public static VectorOffset CreateWitchRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartWitchRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddDwarfAttribute(FlatBufferBuilder builder, VectorOffset DwarfAttributeOffset) { builder.AddOffset(159, DwarfAttributeOffset.Value, 0); }
        /// <summary>
        /// Enum vectors use 1-byte elements with 1-byte alignment, and each value is cast to sbyte
        /// before it is pushed. An enum value outside -128..127 would not survive the cast intact.
        /// For {A, B}, B is pushed first, then A, so a reader sees A, B.
        /// </summary>
        public static VectorOffset CreateDwarfAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        /// <summary>
        /// Manual form: push numElems values with builder.AddSbyte, last first, then call
        /// EndVector. Elements are one byte each, so the same count of AddInt calls would overrun
        /// the space reserved here.
        /// </summary>
        public static void StartDwarfAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddWingAttribute(FlatBufferBuilder builder, VectorOffset WingAttributeOffset) { builder.AddOffset(160, WingAttributeOffset.Value, 0); }
        public static VectorOffset CreateWingAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        public static void StartWingAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddRaiderAttribute(FlatBufferBuilder builder, VectorOffset RaiderAttributeOffset) { builder.AddOffset(161, RaiderAttributeOffset.Value, 0); }
        public static VectorOffset CreateRaiderAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        public static void StartRaiderAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddArcherAttribute(FlatBufferBuilder builder, VectorOffset ArcherAttributeOffset) { builder.AddOffset(162, ArcherAttributeOffset.Value, 0); }
        public static VectorOffset CreateArcherAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        public static void StartArcherAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddWithcAttribute(FlatBufferBuilder builder, VectorOffset WithcAttributeOffset) { builder.AddOffset(163, WithcAttributeOffset.Value, 0); }
        /// <summary>
        /// Identical in layout to the other attribute vectors: one signed byte per enum value,
        /// pushed in reverse, for slot 163.
        /// </summary>
        public static VectorOffset CreateWithcAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        public static void StartWithcAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddBuildArmsSort(FlatBufferBuilder builder, VectorOffset BuildArmsSortOffset) { builder.AddOffset(164, BuildArmsSortOffset.Value, 0); }
        /// <summary>
        /// Array order is kept in the buffer, so a reader that sorts by index gets the same
        /// sequence as data.
        /// </summary>
        public static VectorOffset CreateBuildArmsSortVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartBuildArmsSortVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        /// <summary>
        /// Slots 165 to 170 each take an inline struct. The struct must be built right before each
        /// call, so six icons mean six build-then-add pairs, not six builds followed by six adds.
        /// </summary>
        public static void AddSoldierHPIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierHPIconOffset) { builder.AddStruct(165, soldierHPIconOffset.Value, 0); }
        public static void AddSoldierPhyAtkIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierPhyAtkIconOffset) { builder.AddStruct(166, soldierPhyAtkIconOffset.Value, 0); }
        public static void AddSoldierMagAtkIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierMagAtkIconOffset) { builder.AddStruct(167, soldierMagAtkIconOffset.Value, 0); }
        public static void AddSoldierPhyDefIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierPhyDefIconOffset) { builder.AddStruct(168, soldierPhyDefIconOffset.Value, 0); }
        public static void AddSoldierMagDefIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierMagDefIconOffset) { builder.AddStruct(169, soldierMagDefIconOffset.Value, 0); }
        public static void AddSoldierWeightIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierWeightIconOffset) { builder.AddStruct(170, soldierWeightIconOffset.Value, 0); }
        public static void AddLowPubRefresh(FlatBufferBuilder builder, VectorOffset LowPubRefreshOffset) { builder.AddOffset(171, LowPubRefreshOffset.Value, 0); }
        /// <summary>
        /// Slots 171 and 172 hold independent int vectors built with the usual reverse push; an
        /// empty array still produces a vector and sets the field.
        /// </summary>
        public static VectorOffset CreateLowPubRefreshVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartLowPubRefreshVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddSeniorPubRefresh(FlatBufferBuilder builder, VectorOffset SeniorPubRefreshOffset) { builder.AddOffset(172, SeniorPubRefreshOffset.Value, 0); }
        public static VectorOffset CreateSeniorPubRefreshVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartSeniorPubRefreshVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        /// <summary>
        /// A single int with default 0, separate from the refresh vectors at slots 171 and 172.
        /// </summary>
        public static void AddPubRefreshCost(FlatBufferBuilder builder, int PubRefreshCost) { builder.AddInt(173, PubRefreshCost, 0); }
        /// <summary>
        /// Same inline-struct rule: write the struct immediately before this call, or the builder's
        /// position check fails.
        /// </summary>
        public static void AddPubStarCondition(FlatBufferBuilder builder, Offset<StructGuildFlag> PubStarConditionOffset) { builder.AddStruct(174, PubStarConditionOffset.Value, 0); }
        /// <summary>
        /// Slots 175 and 176 are independent floats skipped when 0, so a bound of exactly 0 reads
        /// back the same as an unset one; nothing here checks that Xmin is below Xmax.
        /// </summary>
        public static void AddInitializationMapRegionXmin(FlatBufferBuilder builder, float InitializationMapRegionXmin) { builder.AddFloat(175, InitializationMapRegionXmin, 0.0); }
        public static void AddInitializationMapRegionXmax(FlatBufferBuilder builder, float InitializationMapRegionXmax) { builder.AddFloat(176, InitializationMapRegionXmax, 0.0); }
    };
}
