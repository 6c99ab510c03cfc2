using System;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// Small shared helpers: two ids in one key, scene objects by name, enum sizes.
	/// </summary>
	public static class ALCommon
	{
		/// <summary>
		/// The main id in the high half, the sub id in the low half (the key the object cores use).
		/// </summary>
		public static long mergeInt(int _mainId, int _subId)
		{
			return ((long)_mainId << 32) | (uint)_subId;
		}

		public static GameObject GetObjectByName(string _name)
		{
			return GameObject.Find(_name);
		}

		public static int getEnumCount(Type _enumType)
		{
			return Enum.GetValues(_enumType).Length;
		}

		public static void releaseGameObj(GameObject _go)
		{
			if (null != _go)
			{
				UnityEngine.Object.Destroy(_go);
			}
		}
	}
}
