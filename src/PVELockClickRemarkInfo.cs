/*
 * Holds one on/off flag for the PVE new-chapter lock prompt, saved as a single byte (1 set, 0
 * clear). SetHasNew and SetClickNew change the flag and save it through saveData.
 */
using UnityEngine;

/// <summary>
/// 显示PVE章节新章节解锁提示
/// </summary>
public class PVELockClickRemarkInfo : _AWCGRemarkInfo {
	private bool _m_hasNew;

	public PVELockClickRemarkInfo() : base(EWCGClientDataType.PVE_NEW_CHAPTER_LOCK_CLICK){
		_m_hasNew = false;
	}

	public bool HasNew {
		get {
			return _m_hasNew;
		}
	}

	protected override byte[] _makeData(){

		byte[] byteArr = new byte[1];
		if (_m_hasNew) {
			byteArr [0] =  1;
		} else {
			byteArr [0] = 0;
		}

		return byteArr;
	}

	protected override void _readData(byte[] _data){
		// Null or empty data leaves the flag as it was, which is false after construction.
		if (_data == null) {
			return;
		}

		if (_data.Length < 1) {
			return;
		}

		_m_hasNew = _data [0] != 0 ? true : false;
	}

	public void SetHasNew(){

		_m_hasNew = true;

		saveData ();
	}

	public void SetClickNew(){
		_m_hasNew = false;

		saveData();
	}
}
