using System;
using System.Collections.Generic;
using System.Globalization;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Conversions between table values and what the game shows or plays: ids built from other ids
	/// (sounds, sciences, city levels), quality colours, guild names and icons, march speeds.
	/// </summary>
	public static class TransitionUtil
	{
		// A unit's sounds are audio ids unitId * 10000 + a suffix.
		private const int _g_iSoundBase = 10000;
		private const int _g_iHeroNormalSound = 1;
		private const int _g_iHeroShoutSound = 2;
		private const int _g_iHeroSkillSound = 3;
		private const int _g_iViewHeroShoutSound = 4;
		private const int _g_iExhibitionSound = 5;
		private const int _g_iVictorySound = 101;
		private const int _g_iDefeatSound = 201;

		/// <summary>
		/// The suffixes of a soldier's attack sounds; one is played at random.
		/// </summary>
		public static int[] _soilderSoundID = new int[] { 1, 2, 3 };

		private static ManekiObj _g_cloudSfx;

		#region sounds
		public static int GetBattleHeroNormalSound(int _actorId)
		{
			return _actorId * _g_iSoundBase + _g_iHeroNormalSound;
		}

		public static int GetBattleHeroShoutSound(int _actorId)
		{
			return _actorId * _g_iSoundBase + _g_iHeroShoutSound;
		}

		public static int GetBattleHeroSkillSound(int _actorId)
		{
			return _actorId * _g_iSoundBase + _g_iHeroSkillSound;
		}

		public static int GetBattleSoilderSound(int _actorId)
		{
			return _actorId * _g_iSoundBase + _soilderSoundID[UnityEngine.Random.Range(0, _soilderSoundID.Length)];
		}

		public static int GetViewHeroShoutSound(int _actorId)
		{
			return _actorId * _g_iSoundBase + _g_iViewHeroShoutSound;
		}

		public static int GetActorExhibitionSound(int _actorId)
		{
			return _actorId * _g_iSoundBase + _g_iExhibitionSound;
		}

		public static int GetBattleResultSound(bool _isVictory)
		{
			return _isVictory ? _g_iVictorySound : _g_iDefeatSound;
		}
		#endregion

		#region ids and values
		/// <summary>
		/// A city science row: science type id * 100 + level.
		/// </summary>
		public static int GetScienceSkillID(int _scienceTypeId, int _level)
		{
			return _scienceTypeId * 100 + _level;
		}

		/// <summary>
		/// A world city level row: city type * 100 + level.
		/// </summary>
		public static int GetGrandMapCityLevelInfoID(EnumCityType _cityType, int _level)
		{
			return (int)_cityType * 100 + _level;
		}

		/// <summary>
		/// A science value as shown: plus type 1 is a rate in ten-thousandths, shown as a percent
		/// (250 gives "2.5%"); any other type is the plain number.
		/// </summary>
		public static string GetScienceDescValue(int _value, int _plusType)
		{
			if (_plusType == 1)
			{
				return (_value / 100f).ToString("0.##", CultureInfo.InvariantCulture) + "%";
			}
			return _value.ToString();
		}

		/// <summary>
		/// A server march speed (thousandths of a map unit a second) in map units a second.
		/// </summary>
		public static float MarchingSToC(float _serverSpeed)
		{
			return _serverSpeed / 1000f;
		}

		/// <summary>
		/// The scroll speed of a march line's texture for a march that many times the base speed.
		/// </summary>
		public static float GetMarchingSpeedUp(int _speedMultiple)
		{
			return Mathf.Max(1, _speedMultiple);
		}

		/// <summary>
		/// The hero attribute a passive effect raises (the attribute of the same name), else None.
		/// </summary>
		public static EnumAttribute PassiveEffectConvertAttribute(EnumPassiveEffectType _type)
		{
			EnumAttribute attr;
			if (Enum.TryParse(_type.ToString(), true, out attr) && Enum.IsDefined(typeof(EnumAttribute), attr))
			{
				return attr;
			}
			return EnumAttribute.None;
		}

		/// <summary>
		/// Whether a passive effect reaches an army kind: its attribute is one of the kind's attributes
		/// in the general table.
		/// </summary>
		public static bool PassiveEffectImpact(int _passiveEffectType, EnumArmyKindType _kind)
		{
			EnumAttribute attr = PassiveEffectConvertAttribute((EnumPassiveEffectType)_passiveEffectType);
			if (attr == EnumAttribute.None)
			{
				return false;
			}
			General general = GeneralTable.Instance;
			int count = _kindAttributeCount(general, _kind);
			for (int i = 0; i < count; i++)
			{
				if (_kindAttribute(general, _kind, i) == attr)
				{
					return true;
				}
			}
			return false;
		}

		private static int _kindAttributeCount(General _general, EnumArmyKindType _kind)
		{
			switch (_kind)
			{
				case EnumArmyKindType.Dwarf: return _general.DwarfAttributeLength;
				case EnumArmyKindType.Raider: return _general.RaiderAttributeLength;
				case EnumArmyKindType.Wing: return _general.WingAttributeLength;
				case EnumArmyKindType.Archer: return _general.ArcherAttributeLength;
				case EnumArmyKindType.Witch: return _general.WithcAttributeLength;
			}
			return 0;
		}

		private static EnumAttribute _kindAttribute(General _general, EnumArmyKindType _kind, int _index)
		{
			switch (_kind)
			{
				case EnumArmyKindType.Dwarf: return _general.DwarfAttribute(_index);
				case EnumArmyKindType.Raider: return _general.RaiderAttribute(_index);
				case EnumArmyKindType.Wing: return _general.WingAttribute(_index);
				case EnumArmyKindType.Archer: return _general.ArcherAttribute(_index);
				case EnumArmyKindType.Witch: return _general.WithcAttribute(_index);
			}
			return EnumAttribute.None;
		}

		/// <summary>
		/// Fills the list with the soldier tiers of an army kind, lowest first (the general table's rank list).
		/// </summary>
		public static void GetHeroArmyKindtypeSoliderID(EnumArmyKindType _kind, ref List<int> _soliderIdList)
		{
			if (null == _soliderIdList)
			{
				_soliderIdList = new List<int>();
			}
			_soliderIdList.Clear();
			General general = GeneralTable.Instance;
			int count = 0;
			switch (_kind)
			{
				case EnumArmyKindType.Dwarf: count = general.DwarfRankLength; break;
				case EnumArmyKindType.Raider: count = general.RaiderRankLength; break;
				case EnumArmyKindType.Wing: count = general.WingRankLength; break;
				case EnumArmyKindType.Archer: count = general.ArcherRankLength; break;
				case EnumArmyKindType.Witch: count = general.WitchRankLength; break;
			}
			for (int i = 0; i < count; i++)
			{
				switch (_kind)
				{
					case EnumArmyKindType.Dwarf: _soliderIdList.Add(general.DwarfRank(i)); break;
					case EnumArmyKindType.Raider: _soliderIdList.Add(general.RaiderRank(i)); break;
					case EnumArmyKindType.Wing: _soliderIdList.Add(general.WingRank(i)); break;
					case EnumArmyKindType.Archer: _soliderIdList.Add(general.ArcherRank(i)); break;
					case EnumArmyKindType.Witch: _soliderIdList.Add(general.WitchRank(i)); break;
				}
			}
		}

		/// <summary>
		/// True when the soldier may be used: it needs no research, or its research has a level.
		/// </summary>
		public static bool SoliderIsLock(int _soliderId)
		{
			SoliderDoc doc = SoliderDocTable.SoliderDocsByKey(_soliderId);
			if (doc.RequireId == 0)
			{
				return true;
			}
			var science = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(doc.RequireId);
			return null != science && science.RefData.ScienceLv > 0;
		}
		#endregion

		#region names and colours
		/// <summary>
		/// "[code]name", or the name alone when there is no guild code.
		/// </summary>
		public static string GetNameWithGuildCode(string _guildCode, string _name)
		{
			if (string.IsNullOrEmpty(_guildCode))
			{
				return _name ?? string.Empty;
			}
			return StringUtil.StringBuild("[", _guildCode, "]", _name);
		}

		public static string GetPlayerNameWithGuildCode(PlayerBaseInfo _info)
		{
			return null == _info ? string.Empty : GetNameWithGuildCode(_info.guildCode, _info.name);
		}

		public static string GetPlayerNameWithGuildCode(LeaderBoardPlayerInfo _info)
		{
			return null == _info ? string.Empty : GetNameWithGuildCode(_info.guildCode, _info.name);
		}

		/// <summary>
		/// The text in the colour of the quality.
		/// </summary>
		public static string GetQualityString(EnumQuality _quality, string _text)
		{
			return StringUtil.StringBuild(_qualityColor((int)_quality), _text, DmConstant.DmColorEnd);
		}

		/// <summary>
		/// The text in the colour of the actor's hero quality.
		/// </summary>
		public static string GetQualityString(int _actorId, string _text)
		{
			EnumHeroQuality quality = ActorTable.ActorsByKey(_actorId).HeroQuality;
			return GetHeroQualityString(quality, _text);
		}

		public static string GetHeroQualityString(EnumHeroQuality _quality, string _text)
		{
			return StringUtil.StringBuild(_qualityColor((int)_quality), _text, DmConstant.DmColorEnd);
		}

		private static string _qualityColor(int _quality)
		{
			switch (_quality)
			{
				case 2: return DmConstant.DmColorStringGreen;
				case 3: return DmConstant.DmColorStringBlue;
				case 4: return DmConstant.DmColorStringPurple;
				case 5: return DmConstant.DmColorStringOrange;
				case 6: return DmConstant.DmColorStringRed;
				case 7: return DmConstant.DmColorStringYellow;
			}
			return DmConstant.DmColorStringWhite;
		}
		#endregion

		#region icons and effects
		/// <summary>
		/// Shows a guild flag's icon part: the flag is "frame;colour;icon", each part "main:sub".
		/// </summary>
		public static void SetGuildFlagIcon(string _flagInfo, WCGGuiWndSprite _sprite)
		{
			if (null == _sprite || string.IsNullOrEmpty(_flagInfo))
			{
				return;
			}
			string[] parts = _flagInfo.Split(';');
			if (parts.Length < 3)
			{
				return;
			}
			string[] ids = parts[2].Split(':');
			int mainId;
			int subId;
			if (ids.Length == 2 && int.TryParse(ids[0], out mainId) && int.TryParse(ids[1], out subId))
			{
				_sprite.setTexture(mainId, subId);
			}
		}

		/// <summary>
		/// Ranks 1 to 3 show their medal from the general table.
		/// </summary>
		public static void SetLeaderBoardRankIcon(WCGGuiWndSprite _sprite, int _rank)
		{
			if (null == _sprite)
			{
				return;
			}
			StructGuildFlag? icon = null;
			switch (_rank)
			{
				case 1: icon = GeneralTable.Instance.RankIcon1; break;
				case 2: icon = GeneralTable.Instance.RankIcon2; break;
				case 3: icon = GeneralTable.Instance.RankIcon3; break;
			}
			if (icon.HasValue)
			{
				_sprite.setTexture(icon.Value.MainId, icon.Value.SubId);
			}
		}

		/// <summary>
		/// Shows (true) or removes (false) the cloud cover of the world map transition.
		/// </summary>
		public static void PlayerCloudSfx(bool _isShow)
		{
			if (null != _g_cloudSfx)
			{
				_g_cloudSfx.forceDiscard();
				_g_cloudSfx = null;
			}
			if (_isShow)
			{
				Singleton<ManekiMgr>.instance.PlaySfx(Vector3.zero, DmConstant.CloudSfxMainId, DmConstant.CloudSfxSubId, delegate(ManekiObj _obj)
				{
					_g_cloudSfx = _obj;
				});
			}
		}
		#endregion
	}
}
