/*
 * Keeps the remark-info objects in an array indexed by the EWCGClientDataType value. init creates
 * the object for a type and registers the callback, then sends its request. initData passes
 * received bytes to an existing object, and getDataObj gives out only objects that are
 * initialized. clear drops every object.
 */
using System;
using UnityEngine;
using SLGGame;

/// <summary>
/// 客户端提示管理器
/// </summary>
	public class WCGRemarkSysMgr : Singleton<WCGRemarkSysMgr> {

		private _AWCGRemarkInfo[] _m_arrRemarkInfoArr;	// 提示信息

		public WCGRemarkSysMgr(){
			
			// The array has one slot per enum member and is indexed by (int)_dataType, so it
			// relies on enum values running from 0 to count-1.
			_m_arrRemarkInfoArr = new _AWCGRemarkInfo[(int)ALCommon.getEnumCount (typeof(EWCGClientDataType))];
		}

		public void clear(){
			_m_arrRemarkInfoArr = new _AWCGRemarkInfo[(int)ALCommon.getEnumCount (typeof(EWCGClientDataType))];
		}

		// 初始化提示数据
		public void init(EWCGClientDataType _dataType, Action _initDoneDelegate){

			try {
				_AWCGRemarkInfo _remarkInfoObj = _getDataObj (_dataType);
				// An object that is already initialized only fires the callback, so it sends no
				// second request.
				if (_remarkInfoObj != null && _remarkInfoObj.isInit) {	// 已经初始化过

					if (_initDoneDelegate != null) {
						_initDoneDelegate ();
					}

					return;
				}

				if (_remarkInfoObj == null) {
					// Only OUT_COMBAT_TUTORIAL and PVE_NEW_CHAPTER_LOCK_CLICK produce an object.
					_remarkInfoObj = _createRemarkInfo (_dataType);

					_m_arrRemarkInfoArr [(int)_dataType] = _remarkInfoObj;
				}

				_remarkInfoObj.regDelegate (_initDoneDelegate);

				_remarkInfoObj.sendRequest ();

				// The callback is both registered on the object and called here right after the
				// request is sent.
				if (_initDoneDelegate != null) {
					_initDoneDelegate ();
				}
			}catch(Exception _e) {
				UnityEngine.Debug.LogErrorFormat ("WCGRemarkSysMgr.init exception message:{0}", _e.Message);
			}
		}

		// 填充数据
		// param _dataType：对应_m_arrRemarkInfoArr的下标
		public void initData(EWCGClientDataType _dataType, byte[] _data){
			_AWCGRemarkInfo _remarkInfoObj = _getDataObj (_dataType);
			// Types never passed to init have no object, so their data is dropped.
			if(_remarkInfoObj == null) {
				
				return;
			}

			_remarkInfoObj.initData (_data);
		}

		// 初始化方法调用完再取对象
		public _AWCGRemarkInfo getDataObj(EWCGClientDataType _dataType){
			_AWCGRemarkInfo _remarkInfoObj = _getDataObj (_dataType);
			// Gives null until the object reports isInit, even when it exists.
			if(_remarkInfoObj == null || !_remarkInfoObj.isInit) {
				return null;
			}

			return _remarkInfoObj;
		}

		// 获取新手引导节点信息
		public OutCombatTutorialInfo getTutorialInfo(){
			_AWCGRemarkInfo _remarkInfo = Singleton<WCGRemarkSysMgr>.instance.getDataObj (EWCGClientDataType.OUT_COMBAT_TUTORIAL);
			
			if (_remarkInfo == null) {
				return null;
			} else {
				// The `as` cast gives null if the slot holds another type.
				return _remarkInfo as OutCombatTutorialInfo;
			}
		}

		protected _AWCGRemarkInfo _createRemarkInfo(EWCGClientDataType _dataType){
			if (_dataType == EWCGClientDataType.OUT_COMBAT_TUTORIAL) {
				return new OutCombatTutorialInfo ();
			}else if(_dataType == EWCGClientDataType.PVE_NEW_CHAPTER_LOCK_CLICK) {
				return new PVELockClickRemarkInfo ();
			}
			else{
				return null;
			}
		}

		protected _AWCGRemarkInfo _getDataObj(EWCGClientDataType _dataType){

			return _m_arrRemarkInfoArr [(int)_dataType];
			
		}
	}
