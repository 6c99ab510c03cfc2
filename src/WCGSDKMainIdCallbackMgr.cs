/*
 * Hands out integer serials for boolean callbacks so that SDK replies can be matched back to the
 * code that asked. regCallback stores a callback under a new serial, and popCallbackDealer looks
 * it up.
 */
using SLGGame;
using System;
using System.Collections.Generic;
public class WCGSDKMainIdCallbackMgr : Singleton<WCGSDKMainIdCallbackMgr>
{
	private int _m_iSerialize;

	private Dictionary<int, Action<bool>> _m_dicCallbackDic;

	/// <summary>
	/// Post-increment returns the current value and then advances it, so serials run 1, 2, 3. 0 is
	/// never issued and means no callback.
	/// </summary>
	private int _makeNewSerialize
	{
		get
		{
			return this._m_iSerialize++;
		}
	}

	public WCGSDKMainIdCallbackMgr()
	{
		this._m_iSerialize = 1;
		this._m_dicCallbackDic = new Dictionary<int, Action<bool>>();
	}

	public int regCallback(Action<bool> _callback)
	{
		if (_callback == null)
		{
			return 0;
		}
		int num = this._makeNewSerialize;
		this._m_dicCallbackDic.Add(num, _callback);
		return num;
	}

	/// <summary>
	/// Returns the callback without removing it from the dictionary. A serial of 0 or an unknown
	/// serial gives null.
	/// </summary>
	public Action<bool> popCallbackDealer(int _callbackSerialize)
	{
		if (_callbackSerialize == 0)
		{
			return null;
		}
		if (!this._m_dicCallbackDic.ContainsKey(_callbackSerialize))
		{
			return null;
		}
		return this._m_dicCallbackDic[_callbackSerialize];
	}
}
