using System.Text;
using DragonU3DSDK.Storage;
using UnityEngine;

/// <summary>
/// 记录客户端本地保存的数据
/// 包括红点、新建筑的显示逻辑
/// </summary>
public class WCGRemarkSysLocalSave : LocalStorageStruct {

	public WCGRemarkSysLocalSave() : base("RemarkSaveData"){

	}

	public bool IsExistData(int _dataType){
		string val;
		// Keys are the data type written as a decimal string.
		if(trySelectString ("" + _dataType, out val)) {
			return true;
		}
		else {
			return false;
		}
	}

	public byte[] getDataByDataType(int _dataType){
		string val;
		if(trySelectString ("" + _dataType, out val)) {
			Debug.Log (val);
			// Decoded with Latin-1, the encoding SetData uses to store the bytes: each byte is one
			// character, so any bytes read back as they were saved.
			return System.Text.Encoding.Latin1.GetBytes(val);
		}
		else {
			// 异常情况
			return null;
		}
	}

	public void SetData(int _dataType, byte[] _data){
		insertReplaceString ("" + _dataType, System.Text.Encoding.Latin1.GetString(_data));
	}
}
