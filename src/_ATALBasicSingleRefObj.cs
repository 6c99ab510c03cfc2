using System;
using System.Collections.Generic;

/// <summary>
/// One reference object (a data asset) loaded from a bundle of a resource core: init loads it once, and
/// obj is it afterwards. Done delegates registered while it loads all run when it arrives.
/// </summary>
public abstract class _ATALBasicSingleRefObj<T> where T : class
{
	private T _m_obj;
	private bool _m_bIsLoading;
	private List<Action> _m_lDoneList = new List<Action>();
	private List<Action> _m_lFailList = new List<Action>();

	protected abstract GarvaFen.ALResourceCore _resCore { get; }
	protected abstract string _resPath { get; }
	protected abstract string _objName { get; }

	public T obj
	{
		get { return _m_obj; }
	}

	public void init(Action _doneDelegate)
	{
		init(_doneDelegate, null);
	}

	public void init(Action _doneDelegate, Action _failDelegate)
	{
		if (null != _m_obj)
		{
			if (null != _doneDelegate)
			{
				_doneDelegate();
			}
			return;
		}
		if (null != _doneDelegate)
		{
			_m_lDoneList.Add(_doneDelegate);
		}
		if (null != _failDelegate)
		{
			_m_lFailList.Add(_failDelegate);
		}
		if (_m_bIsLoading)
		{
			return;
		}
		_m_bIsLoading = true;
		_resCore.loadAsset(_resPath, _onLoaded);
	}

	private void _onLoaded(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
	{
		_m_bIsLoading = false;
		if (_isSuc && null != _assetObj)
		{
			_m_obj = _assetObj.load(_objName, typeof(T)) as T;
			_assetObj.staticAssetBundle();
		}
		List<Action> list = null != _m_obj ? _m_lDoneList : _m_lFailList;
		if (null == _m_obj)
		{
			UnityEngine.Debug.LogError("Load ref obj fail: " + _objName + " in " + _resPath);
		}
		_m_lDoneList = new List<Action>();
		_m_lFailList = new List<Action>();
		for (int i = 0; i < list.Count; i++)
		{
			list[i]();
		}
	}
}
