using System;
using System.Collections.Generic;

/// <summary>
/// Client data of one type kept in the remark save: sendRequest reads it (nothing saved reads as
/// null), initData fills the info and calls the registered delegates once, saveData writes it back.
/// </summary>
public abstract class _AWCGRemarkInfo
{
	private static WCGRemarkSysLocalSave _g_localSave = new WCGRemarkSysLocalSave();

	private EWCGClientDataType _m_eDataType;
	private bool _m_bIsInit;
	private List<Action> _m_lInitDoneDelegates = new List<Action>();

	protected _AWCGRemarkInfo(EWCGClientDataType _dataType)
	{
		_m_eDataType = _dataType;
		_m_bIsInit = false;
	}

	public bool isInit
	{
		get { return _m_bIsInit; }
	}

	public void regDelegate(Action _initDoneDelegate)
	{
		if (_initDoneDelegate != null)
		{
			_m_lInitDoneDelegates.Add(_initDoneDelegate);
		}
	}

	public void sendRequest()
	{
		initData(_g_localSave.getDataByDataType((int)_m_eDataType));
	}

	public void initData(byte[] _data)
	{
		_readData(_data);
		_m_bIsInit = true;
		List<Action> delegates = new List<Action>(_m_lInitDoneDelegates);
		_m_lInitDoneDelegates.Clear();
		for (int i = 0; i < delegates.Count; i++)
		{
			delegates[i]();
		}
	}

	public void saveData()
	{
		byte[] data = _makeData();
		if (data != null)
		{
			_g_localSave.SetData((int)_m_eDataType, data);
		}
	}

	protected abstract byte[] _makeData();
	protected abstract void _readData(byte[] _data);
}
