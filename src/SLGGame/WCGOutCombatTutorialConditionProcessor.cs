/*
 * Parses tutorial condition strings into typed condition objects. readCondition picks a parser by
 * condition type and hands it the raw string; each static readCond either builds an instance
 * holding one parsed value or logs the bad string and returns null. NONE also yields null, and any
 * type without its own case is parsed by WCGTutorialConditionFalse. Each subclass reports a fixed
 * conditionType that matches the case that built it.
 */
using System;

namespace SLGGame
{
	public abstract class _AWCGBasicTutorialCondition
	{
		public abstract SLGTutorialConditionType conditionType
		{
			get;
		}

		/// <summary>
		/// A null result can mean either NONE or a string the chosen parser rejected, so callers
		/// cannot tell the two apart from the return value alone.
		/// </summary>
		public static _AWCGBasicTutorialCondition readCondition(SLGTutorialConditionType _conditionType, string _infoStr)
		{
			switch (_conditionType)
			{
				case SLGTutorialConditionType.NONE:
					return null;
				case SLGTutorialConditionType.COMMON:
					return WCGTutorialConditionCommon.readCond(_infoStr);
				case SLGTutorialConditionType.PLAYER_LEVEL:
					return WCGTutorialConditionPlayerLevel.readCond(_infoStr);
				case SLGTutorialConditionType.CASTLE_LEVEL:
					return SLGTutorialConditionCastleLevel.readCond(_infoStr);
				case SLGTutorialConditionType.DONE_TUTORIAL_ID:
					return WCGTutorialConditionDoneTutorialID.readCond(_infoStr);
				case SLGTutorialConditionType.STAGE_SCENE:
					return WCGTutorialConditionStageScene.readCond(_infoStr);
				case SLGTutorialConditionType.EXIST_HERO_NUM:
					return WCGTutorialConditionExistHeroNum.readCond(_infoStr);
				case SLGTutorialConditionType.GET_CHAPTER:
					return WCGTutorialConditionGetChapter.readCond(_infoStr);
				case SLGTutorialConditionType.ENTER_TASK:
					return SLGTutorialConditionEnterTask.readCond(_infoStr);
				default:
					// Every enum value without a case above lands here instead of failing.
					return WCGTutorialConditionFalse.readCond(_infoStr);
			}
		}
	}

	public class SLGTutorialConditionCastleLevel : _AWCGBasicTutorialCondition
	{
		private WCGIntRange _m_iRangeLevel;

		public SLGTutorialConditionCastleLevel()
		{
		}

		public WCGIntRange RangeLevel
		{
			get { return _m_iRangeLevel; }
		}

		public override SLGTutorialConditionType conditionType
		{
			get { return SLGTutorialConditionType.CASTLE_LEVEL; }
		}

		public static SLGTutorialConditionCastleLevel readCond(string _str)
		{
			SLGTutorialConditionCastleLevel condition = new SLGTutorialConditionCastleLevel();
			// Needs at least two ':'-separated fields. The first two go to WCGIntRange as strings
			// and any further fields are ignored, so "3:10:7" builds the same range as "3:10".
			string[] parts = _str.Split(':');
			if (parts.Length < 2)
			{
				UnityEngine.Debug.LogError("条件配置错误 - CASTLE_LEVEL example: enum:min:max Error Str: " + _str);
				return null;
			}
			try
			{
				condition._m_iRangeLevel = new WCGIntRange(parts[0], parts[1]);
				return condition;
			}
			catch (Exception)
			{
				UnityEngine.Debug.LogError("条件配置错误 - CASTLE_LEVEL   example: enum:min:max Error Str: " + _str);
				return null;
			}
		}
	}

	public class SLGTutorialConditionEnterTask : _AWCGBasicTutorialCondition
	{
		private int _m_vTaskId;

		public SLGTutorialConditionEnterTask()
		{
		}

		public int TaskId
		{
			get { return _m_vTaskId; }
		}

		public override SLGTutorialConditionType conditionType
		{
			get { return SLGTutorialConditionType.ENTER_TASK; }
		}

		public static SLGTutorialConditionEnterTask readCond(string _str)
		{
			// The whole string is parsed as one integer with no ':' split. "12" gives TaskId 12,
			// while "a:12" makes int.Parse throw and returns null.
			if (string.IsNullOrEmpty(_str))
			{
				UnityEngine.Debug.LogError("条件配置错误 - SLGTutorialConditionEnterTask example: enum:taskId Error Str: " + _str);
				return null;
			}
			SLGTutorialConditionEnterTask condition = new SLGTutorialConditionEnterTask();
			try
			{
				condition._m_vTaskId = int.Parse(_str);
				return condition;
			}
			catch (Exception)
			{
				UnityEngine.Debug.LogError("条件配置错误 - SLGTutorialConditionEnterTask   example: enum:taskId Error Str: " + _str);
				return null;
			}
		}
	}

	public class WCGTutorialConditionCommon : _AWCGBasicTutorialCondition
	{
		private bool _m_vSatisfy;

		private SLGTutorialConditionCommonType _m_vCommonType;

		public WCGTutorialConditionCommon()
		{
		}

		public bool Satisfy
		{
			get { return _m_vSatisfy; }
		}

		public SLGTutorialConditionCommonType CommonType
		{
			get { return _m_vCommonType; }
		}

		public override SLGTutorialConditionType conditionType
		{
			get { return SLGTutorialConditionType.COMMON; }
		}

		public static WCGTutorialConditionCommon readCond(string _str)
		{
			if (string.IsNullOrEmpty(_str))
			{
				UnityEngine.Debug.LogError("条件配置错误 - WCGTutorialConditionCommon example: enum:FIRST_KILLMONSTER_WINDORC, Error Str: " + _str);
				return null;
			}
			WCGTutorialConditionCommon condition = new WCGTutorialConditionCommon();
			string[] parts = _str.Split(':');
			try
			{
				// The first field must name an SLGTutorialConditionCommonType member, matched
				// without regard to case. An unknown name makes Enum.Parse throw, and the catch
				// below turns that into null.
				condition._m_vCommonType = (SLGTutorialConditionCommonType)Enum.Parse(typeof(SLGTutorialConditionCommonType), parts[0], true);
				// The optional second field sets Satisfy. Only the exact text "0" gives false, and
				// any other text, such as "00" or "false", gives true. With no second field
				// Satisfy is true, so "X:0" is false and "X" is true.
				if (parts.Length > 1)
				{
					condition._m_vSatisfy = !parts[1].Equals("0");
				}
				else
				{
					condition._m_vSatisfy = true;
				}
				return condition;
			}
			catch (Exception)
			{
				UnityEngine.Debug.LogError("条件配置错误 - WCGTutorialConditionCommon   example: enum:FIRST_KILLMONSTER_WINDORC Error Str: " + _str);
				return null;
			}
		}
	}
}
