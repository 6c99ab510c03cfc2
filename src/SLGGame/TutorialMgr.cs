/*
 * Tracks which tutorials a player has finished, decides when optional highlight hints and scripted
 * dialogue tutorials should fire, and coordinates the tutorial overlay windows. Init runs from the
 * constructor to set up view-name maps and local toggles. InitRefData must then run to turn the
 * reference tables into ref lists, lookup maps and per-category progress strings, before any
 * progress method is used. Progress lives in four strings that GetTutorialInfo joins with ';' and
 * SetTutorialInfo parses back. AddTutorialInfo, ResetTutorial and RestartTutorial edit these
 * strings in place and may send the message built by make_001_009_SetGuildeInfo when
 * tutorialSeverToggle is on. Each method body first checks its own static XLua DelegateBridge and
 * hands the call to it when one is set; the constructor instead runs Init first and then calls its
 * bridge.
 */
namespace SLGGame
{
	using System;
	using System.Collections.Generic;
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;
	using XLua;

	public partial class TutorialMgr : Singleton<TutorialMgr>
	{
		/// <summary>
		/// Init runs before the hotfix bridge is consulted, so the maps and toggles exist even when
		/// a hotfix constructor is installed; here the bridge runs in addition to Init rather than
		/// replacing it.
		/// </summary>
		public TutorialMgr()
		{
			this.Init();
			DelegateBridge hotfix = TutorialMgr._c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp6(this);
			}
		}

		/// <summary>
		/// Null until InitRefData runs, which fills it with one entry per TutorialEdgeTable row, in
		/// table order.
		/// </summary>
		public List<WCGTutoriaEdgeRef> tutorialEdgeList
		{
			get
			{
				return this._m_lTutorialEdgeList;
			}
		}

		/// <summary>
		/// Null until InitRefData runs; positions match keyToIndex, so GetTutorialRef can index
		/// straight into it.
		/// </summary>
		public List<WCGOutCombatTutorialRef> outCombatTutorialList
		{
			get
			{
				return this._m_lOutCombatTutorialList;
			}
		}

		public List<OptionalTutorialRef> OptionalTutorialList
		{
			get
			{
				return this._m_lOptionalTutorialList;
			}
		}

		/// <summary>
		/// Built by Init through Reg; maps a window class name to the integer value of its
		/// SLGUIViewType, with ViewTypeToUIName holding the reverse.
		/// </summary>
		public Dictionary<string, int> UINameToViewType
		{
			get;
			private set;
		}

		public Dictionary<int, string> ViewTypeToUIName
		{
			get;
			private set;
		}

		/// <summary>
		/// Ids of finished forced tutorials (ids below 1000), kept alongside the comma list in
		/// ForceTutorialInfo; IsCompleteTutorial compares its count with forceTutorialNum.
		/// </summary>
		public List<long> tutorialList
		{
			get;
			private set;
		}

		/// <summary>
		/// Only clears the overlay hide state used by HideTutorialWnd and ShowTutorialWnd; progress
		/// strings and ref data are left unchanged.
		/// </summary>
		public void Discard()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_Discard;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp6(this);
				return;
			}
			this.hideMask = false;
			this.hideCount = 0;
		}

		/// <summary>
		/// Creates the containers that last for the manager's whole life, unlike the progress
		/// containers that InitRefData recreates on every call.
		/// </summary>
		private void Init()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_Init;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp6(this);
				return;
			}
			this.UINameToViewType = new Dictionary<string, int>();
			this.ViewTypeToUIName = new Dictionary<int, string>();
			this.optionTutorialDic = new Dictionary<GameObject, List<long>>();
			this.optionTutorialManekiDic = new Dictionary<GameObject, ManekiObj>();
			this.tutorialList = new List<long>();
			// Each toggle is seeded to true only when no value has been stored yet, so a choice
			// the player made earlier survives; the three fields are then read back from storage.
			if (!LocalSave.HasKey("SLGTutorialToggle"))
			{
				LocalSave.SetBool("SLGTutorialToggle", true);
			}
			if (!LocalSave.HasKey("SLGTutorialBattleToggle"))
			{
				LocalSave.SetBool("SLGTutorialBattleToggle", true);
			}
			if (!LocalSave.HasKey(tutorialServerKey))
			{
				LocalSave.SetBool(tutorialServerKey, true);
			}
			this.tutorialBattleToggle = LocalSave.GetBool("SLGTutorialBattleToggle");
			this.tutorialToggle = LocalSave.GetBool("SLGTutorialToggle");
			this.tutorialSeverToggle = LocalSave.GetBool(tutorialServerKey);
			// Each Reg call pairs a view type with the class name of its window; registering the
			// same name or type again overwrites the earlier entry in that direction.
			this.Reg(SLGUIViewType.MAINCITY, typeof(GUIWndMain).Name);
			this.Reg(SLGUIViewType.HERO, typeof(GUIWndHeroListNew).Name);
			this.Reg(SLGUIViewType.HERO_INFO, typeof(GUIWndHeroInfoNEW).Name);
			this.Reg(SLGUIViewType.TEAM, typeof(GUIWndTeamEdit).Name);
			this.Reg(SLGUIViewType.BACKPACK, typeof(GUIWndBackpackView).Name);
			this.Reg(SLGUIViewType.GuildNone, typeof(GUIWndGuildNone).Name);
			this.Reg(SLGUIViewType.GUILD, typeof(GUIWndGuild).Name);
			this.Reg(SLGUIViewType.TASK, typeof(GUIWndTaskListNew).Name);
			this.Reg(SLGUIViewType.GUIDETASK, typeof(GUIWndNoviceGuideChapter).Name);
			this.Reg(SLGUIViewType.SHOP, typeof(GUIWndShop).Name);
			this.Reg(SLGUIViewType.PLAYER_DETAIL, typeof(GUIWndPlayerInfoDetail).Name);
			this.Reg(SLGUIViewType.BUILDING_CREATE, typeof(CityBuildGuiWndBuildingShop).Name);
			this.Reg(SLGUIViewType.BUILDING_UPGRADER, typeof(GuiWndBuilding).Name);
			this.Reg(SLGUIViewType.ARMYBUILDING, typeof(GuiWndSoliderManage).Name);
			this.Reg(SLGUIViewType.BARRACKS, typeof(GUIWndBarracks).Name);
			this.Reg(SLGUIViewType.CHAPTER, typeof(GUIWndChapter).Name);
			this.Reg(SLGUIViewType.BATTLERESULT, typeof(DMGGUIWndBattleResult).Name);
			this.Reg(SLGUIViewType.TEAM_EXPEDITION, typeof(GUIWndTeamExpedition).Name);
			this.Reg(SLGUIViewType.ARENA, typeof(GUIWndArena).Name);
			this.Reg(SLGUIViewType.ASTROLOGY, typeof(GUIWndAstrologyTree).Name);
			this.Reg(SLGUIViewType.DUNGEONINFO, typeof(GUIWndDungeonInfo).Name);
			this.Reg(SLGUIViewType.BUILDINGUP, typeof(GUIWndBuildingUpLevel).Name);
			this.Reg(SLGUIViewType.ALTAR, typeof(GUIWndAltar).Name);
		}

		/// <summary>
		/// Writes both directions through indexer assignment, so duplicates replace rather than
		/// throw. Example: Reg(MAINCITY, "GUIWndMain") makes UINameToViewType["GUIWndMain"] equal
		/// (int)MAINCITY and ViewTypeToUIName[(int)MAINCITY] equal "GUIWndMain".
		/// </summary>
		private void Reg(SLGUIViewType _type, string _uiName)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_Reg;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp1375(this, _type, _uiName);
				return;
			}
			this.UINameToViewType[_uiName] = (int)_type;
			this.ViewTypeToUIName[(int)_type] = _uiName;
		}

		/// <summary>
		/// Rebuilds every ref list, lookup map and progress string from the reference tables, then
		/// calls _action synchronously. Calling it again resets the three character strings to all
		/// '0' and ForceTutorialInfo to empty, but leaves tutorialList untouched, so server
		/// progress is applied afterwards with SetTutorialInfo.
		/// </summary>
		public void InitRefData(Action _action = null)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_InitRefData;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp275(this, _action);
				return;
			}
			this._m_lTutorialEdgeList = new List<WCGTutoriaEdgeRef>();
			this._m_lOutCombatTutorialList = new List<WCGOutCombatTutorialRef>();
			this._m_lOptionalTutorialList = new List<OptionalTutorialRef>();
			this.keyToIndex = new Dictionary<long, int>();
			this.optionalKeyToIndex = new Dictionary<long, int>();
			this.ForceTutorialInfo = string.Empty;
			this.CommonTutorialInfo = string.Empty;
			this.OptionTutorialInfo = string.Empty;
			this.DialogueInfo = string.Empty;
			this.forceTutorialNum = 0;
			this.CommonIndexDic = new Dictionary<long, int>();
			this.OptionIndexDic = new Dictionary<long, int>();
			this.DialogueIndexDic = new Dictionary<long, int>();
			// num counts positions within a single progress string; it restarts at 0 for each of
			// the three character-per-entry strings.
			int num = 0;
			for (int i = 0; i < SLGGame.RefData.TutorialEdgeTable.Count; i++)
			{
				SLGGame.RefData.TutorialEdge tutorialEdge = SLGGame.RefData.TutorialEdgeTable.TutorialEdges(i);
				WCGTutoriaEdgeRef wCGTutoriaEdgeRef = new WCGTutoriaEdgeRef();
				wCGTutoriaEdgeRef.id = tutorialEdge.Id;
				wCGTutoriaEdgeRef.start_node_id = WCGTutorialNodeID.readNode(tutorialEdge.StartNodeId);
				wCGTutoriaEdgeRef.end_node_id = WCGTutorialNodeID.readNode(tutorialEdge.EndNodeId);
				wCGTutoriaEdgeRef.tutorial_info = WCGBattleTutorialLevelInfo.readInfo(tutorialEdge.TutorialInfo, "tutorial_info", tutorialEdge.DetailPath, tutorialEdge.ClickEvent);
				wCGTutoriaEdgeRef.detailPath = tutorialEdge.DetailPath;
				wCGTutoriaEdgeRef.clickEvent = tutorialEdge.ClickEvent;
				this._m_lTutorialEdgeList.Add(wCGTutoriaEdgeRef);
			}
			// Rows are split by id: ids of 1000 and above get one '0' in CommonTutorialInfo and a
			// position in CommonIndexDic, while lower ids are forced tutorials that are only
			// counted. Example: ids 1, 2, 1001, 1002 give forceTutorialNum 2, CommonTutorialInfo
			// "00" and CommonIndexDic {1001:0, 1002:1}.
			for (int i = 0; i < SLGGame.RefData.TutorialTable.Count; i++)
			{
				SLGGame.RefData.Tutorial tutorial = SLGGame.RefData.TutorialTable.Tutorials(i);
				// Uses the row index rather than a running count, because every row is appended to
				// _m_lOutCombatTutorialList in this same loop.
				this.keyToIndex[tutorial.Id] = i;
				WCGOutCombatTutorialRef wCGOutCombatTutorialRef = new WCGOutCombatTutorialRef();
				wCGOutCombatTutorialRef.id = tutorial.Id;
				wCGOutCombatTutorialRef.condition_group_obj = WCGTutorialConditionGroupObj.readConditionGroupList(tutorial.ConditionGroupObj, "condition_group_obj");
				wCGOutCombatTutorialRef.tutorial_info = WCGBattleTutorialLevelInfo.readInfo(tutorial.TutorialInfo, "tutorial_info", string.Empty, string.Empty);
				// EndNodeId may hold several nodes separated by ';'; each part becomes one entry,
				// and the trigger check accepts a match on any of them.
				string[] array = tutorial.EndNodeId.Split(new char[]
				{
					';'
				});
				wCGOutCombatTutorialRef.end_node_id = new List<WCGTutorialNodeID>();
				for (int j = 0; j < array.Length; j++)
				{
					wCGOutCombatTutorialRef.end_node_id.Add(WCGTutorialNodeID.readNode(array[j]));
				}
				wCGOutCombatTutorialRef.is_disenable = (tutorial.IsDisenable != 0);
				// An EndId of 0 means the tutorial ends with itself; AddTutorialInfo uploads only
				// when the finished id equals this endId.
				wCGOutCombatTutorialRef.endId = ((tutorial.EndId != 0) ? tutorial.EndId : tutorial.Id);
				this._m_lOutCombatTutorialList.Add(wCGOutCombatTutorialRef);
				if (tutorial.Id >= 1000)
				{
					this.CommonTutorialInfo = StringUtil.StringBuild(new object[]
					{
						this.CommonTutorialInfo,
						"0"
					});
					this.CommonIndexDic[tutorial.Id] = num;
					num++;
				}
				else
				{
					this.forceTutorialNum++;
				}
			}
			num = 0;
			// Every optional tutorial gets one character in OptionTutorialInfo, in table order,
			// whatever its id.
			for (int i = 0; i < SLGGame.RefData.OptionalTutorialTable.Count; i++)
			{
				SLGGame.RefData.OptionalTutorial optionalTutorial = SLGGame.RefData.OptionalTutorialTable.OptionalTutorials(i);
				OptionalTutorialRef optionalTutorialRef = new OptionalTutorialRef();
				this.optionalKeyToIndex[optionalTutorial.Id] = i;
				optionalTutorialRef.id = optionalTutorial.Id;
				optionalTutorialRef.condition_group_obj = WCGTutorialConditionGroupObj.readConditionGroupList(optionalTutorial.ConditionGroupObj, "condition_group_obj");
				string[] array2 = optionalTutorial.TriggerNode.Split(new char[]
				{
					';'
				});
				optionalTutorialRef.end_node_id = new List<WCGTutorialNodeID>();
				for (int j = 0; j < array2.Length; j++)
				{
					optionalTutorialRef.end_node_id.Add(WCGTutorialNodeID.readNode(array2[j]));
				}
				optionalTutorialRef.is_disenable = (optionalTutorial.IsDisenable != 0);
				optionalTutorialRef.endId = ((optionalTutorial.EndId != 0) ? optionalTutorial.EndId : optionalTutorial.Id);
				optionalTutorialRef.tipKey = optionalTutorial.TipKey;
				optionalTutorialRef.MonoName = optionalTutorial.MonoName;
				optionalTutorialRef.path = optionalTutorial.Path;
				this._m_lOptionalTutorialList.Add(optionalTutorialRef);
				this.OptionTutorialInfo = StringUtil.StringBuild(new object[]
				{
					this.OptionTutorialInfo,
					"0"
				});
				this.OptionIndexDic[optionalTutorial.Id] = num;
				num++;
			}
			num = 0;
			// Dialogue docs contribute only a progress character and an index here; their rows are
			// read from the table again when triggered.
			for (int i = 0; i < SLGGame.RefData.TriggerDialogueDocTable.Count; i++)
			{
				SLGGame.RefData.TriggerDialogueDoc triggerDialogueDoc = SLGGame.RefData.TriggerDialogueDocTable.TriggerDialogueDocs(i);
				this.DialogueInfo = StringUtil.StringBuild(new object[]
				{
					this.DialogueInfo,
					"0"
				});
				this.DialogueIndexDic[triggerDialogueDoc.Id] = num;
				num++;
			}
			if (_action != null)
			{
				_action();
			}
		}

		/// <summary>
		/// Tries optional tutorials in table order and stops at the first whose check returns true,
		/// so at most one fires per call.
		/// </summary>
		public bool TriggerOptionTutorial()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_TriggerOptionTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp229(this);
			}
			for (int i = 0; i < this._m_lOptionalTutorialList.Count; i++)
			{
				OptionalTutorialRef optionRef = this._m_lOptionalTutorialList[i];
				if (this.TriggerOptionTutorial(optionRef))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Deleting the per-player tip key lets this id's tip show again. An unknown id yields a
		/// null ref, which the overload answers with false.
		/// </summary>
		public bool TriggerOptionTutorial(long _id)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix1_TriggerOptionTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp357(this, _id);
			}
			string text = StringUtil.StringBuild(new object[]
			{
				Singleton<CharacterMgr>.instance.PlayerId + "_GuideTip_",
				_id
			});
			if (LocalSave.HasKey(text))
			{
				LocalSave.DeleteKey(text);
			}
			return this.TriggerOptionTutorial(this.GetOptionalTutorialRef(_id));
		}

		/// <summary>
		/// Returns false for a null, disabled, already finished or condition-failing tutorial.
		/// Otherwise the result is whether the current stage, scene and view match one of its
		/// trigger nodes. A match returns true even when the tip or highlight below cannot be
		/// shown, except in the main-city case checked after the loop.
		/// </summary>
		public bool TriggerOptionTutorial(OptionalTutorialRef _optionRef)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix2_TriggerOptionTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp355(this, _optionRef);
			}
			if (_optionRef == null)
			{
				return false;
			}
			if (_optionRef.is_disenable)
			{
				return false;
			}
			if (this.GetTutorialInfo(_optionRef.id))
			{
				return false;
			}
			if (!Singleton<WCGTutorialConditionDeal>.instance.IsEnable(_optionRef.condition_group_obj))
			{
				return false;
			}
			// The current position is compared by == with each configured trigger node.
			WCGTutorialNodeID wCGTutorialNodeID = new WCGTutorialNodeID(_NORRADORBasicGameStage.curWCGGameStageType, _AWCGBasicUIScene.curWCGUISceneType, _AWCGBasicUIScene.curWCGUIViewType);
			bool flag = false;
			for (int i = 0; i < _optionRef.end_node_id.Count; i++)
			{
				if (_optionRef.end_node_id[i] == wCGTutorialNodeID)
				{
					flag = true;
					break;
				}
			}
			// While the main-city window exists but its GameObject is inactive, nothing fires and
			// false is returned even when a node matched.
			if (_AWCGBasicUIScene.curWCGUIViewType == SLGUIViewType.MAINCITY && SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd != null && !SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd.gameObject.activeSelf)
			{
				return false;
			}
			if (flag)
			{
				WCGSDKMainId004ProtocolMgr protocolMgr = WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance;
				SLGGame.RefData.General general = SLGGame.RefData.GeneralTable.Instance;
				// Reports the trigger with a string of the form TutorialVersion_id_0.
				protocolMgr.processADForTutorial(StringUtil.StringBuild(new object[]
				{
					general.TutorialVersion,
					"_",
					_optionRef.id,
					"_0"
				}));
				// The tip appears only outside a running forced tutorial, when the tip window is
				// not already open and the key PlayerId_GuideTip_id is not yet stored. Storing the
				// key afterwards limits the tip to once per player on this device, until
				// TriggerOptionTutorial(long) deletes the key.
				if (!string.IsNullOrEmpty(_optionRef.tipKey) && !Singleton<WCGGame>.instance.isInTutorial)
				{
					string text = StringUtil.StringBuild(new object[]
					{
						Singleton<CharacterMgr>.instance.PlayerId + "_GuideTip_",
						_optionRef.id
					});
					if (!SLGBasicUIWnd<GUIWndNoviceGuideTips, GUIMonoNoviceGuideTips>.instance.isShow && !LocalSave.HasKey(text))
					{
						SLGBasicUIWnd<GUIWndNoviceGuideTips, GUIMonoNoviceGuideTips>.instance.ShowTipEx(_optionRef.tipKey, 2f);
						LocalSave.SetString(text, "1");
					}
				}
				// A highlight needs both a window name and a child path. The path is rewritten
				// from Mono to Wnd on the stored ref itself, so later calls see the rewritten
				// value.
				if (!string.IsNullOrEmpty(_optionRef.MonoName) && !string.IsNullOrEmpty(_optionRef.path))
				{
					_optionRef.path = _optionRef.path.Replace("Mono", "Wnd");
					IUIController uIController = SlgUIType.GetWnd(_optionRef.MonoName);
					if (uIController == null)
					{
						UnityEngine.Debug.LogError(StringUtil.StringBuild(new object[]
						{
							"找不到对象 ：",
							_optionRef.MonoName
						}));
					}
					else
					{
						GameObject gameObj = uIController.getGameObj();
						if (gameObj == null)
						{
							UnityEngine.Debug.LogError(StringUtil.StringBuild(new object[]
							{
								"找不到对象 ：",
								_optionRef.MonoName
							}));
						}
						else
						{
							// If the window, its GameObject or the child at path is missing, the
							// gap is logged and the highlight skipped, while the method still
							// returns true.
							Transform target = gameObj.transform.Find(_optionRef.path);
							if (target == null)
							{
								UnityEngine.Debug.LogError(StringUtil.StringBuild(new object[]
								{
									_optionRef.MonoName,
									" 找不到路径 ：",
									_optionRef.path
								}));
							}
							else if (!this.isLoading)
							{
								// isLoading lets only one effect load be in flight at a time; a
								// trigger arriving during a load places no highlight. A target
								// that already has a live effect (sfxMono not null) is skipped
								// too.
								if (!this.optionTutorialManekiDic.ContainsKey(target.gameObject) || this.optionTutorialManekiDic[target.gameObject].sfxMono == null)
								{
									UnityEngine.Debug.Log("成功触发引导 ： " + _optionRef.id);
									// The click handler is attached only when a target is first
									// seen. The id list collects every optional tutorial that
									// highlights this same target, so one click completes all of
									// them in OnClickOptionGo.
									if (!this.optionTutorialDic.ContainsKey(target.gameObject))
									{
										this.optionTutorialDic[target.gameObject] = new List<long>();
										ALUGUICommon.combineBtnClick(target.gameObject, new Action<GameObject>(this.OnClickOptionGo));
									}
									if (!this.optionTutorialDic[target.gameObject].Contains(_optionRef.id))
									{
										this.optionTutorialDic[target.gameObject].Add(_optionRef.id);
									}
									// Set before the asynchronous load starts and cleared in its
									// callback.
									this.isLoading = true;
									RectTransform rectTransform = target as RectTransform;
									// Offset from the pivot to the rect centre. Example: width 200
									// with pivot.x 0 gives x = (0.5 - 0) * 200 = 100, moving the
									// effect 100 units right; a pivot of 0.5 gives 0.
									Vector3 vec = new Vector3((float)((0.5 - (double)rectTransform.pivot.x) * (double)rectTransform.rect.width), (float)((0.5 - (double)rectTransform.pivot.y) * (double)rectTransform.rect.height), 0f);
									// The effect is scaled by the longer side over 200: a 400 by
									// 100 button gives range 400 and scale 2.
									float range = Mathf.Max(rectTransform.rect.width, rectTransform.rect.height);
									Singleton<ManekiMgr>.instance.PlaySfxByMS(rectTransform.position, DmConstant.OptionTutorialMainId, DmConstant.OptionTutorialSubId, delegate(ManekiObj obj)
									{
										this.isLoading = false;
										this.optionTutorialManekiDic[target.gameObject] = obj;
										obj.sfxMono.transform.localPosition += vec;
										obj.setScale(range / 200f);
									}, uIController.wndLayer, target.gameObject, 0f, 0f, 0f, null);
								}
							}
						}
					}
				}
			}
			return flag;
		}

		/// <summary>
		/// Skipped entirely during a forced tutorial. Otherwise dialogue docs are tried in table
		/// order, and the first that starts ends the search. When none starts, any pending
		/// dialogueAction runs once and is cleared, so a waiting continuation still proceeds.
		/// </summary>
		public bool TriggerDialogueTutorial()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_TriggerDialogueTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp229(this);
			}
			if (Singleton<WCGGame>.instance.isInTutorial)
			{
				return false;
			}
			for (int i = 0; i < SLGGame.RefData.TriggerDialogueDocTable.Count; i++)
			{
				SLGGame.RefData.TriggerDialogueDoc _info = SLGGame.RefData.TriggerDialogueDocTable.TriggerDialogueDocs(i);
				if (this.TriggerDialogueTutorial(_info))
				{
					return true;
				}
			}
			if (this.dialogueAction != null)
			{
				this.dialogueAction();
				this.dialogueAction = null;
			}
			return false;
		}

		/// <summary>
		/// The id is narrowed to int for the table lookup; ids not in TriggerDialogueDocTable give
		/// false.
		/// </summary>
		public bool TriggerDialogueTutorial(long _id)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix1_TriggerDialogueTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp357(this, _id);
			}
			return !Singleton<WCGGame>.instance.isInTutorial && SLGGame.RefData.TriggerDialogueDocTable.ContainsKey((int)_id) && this.TriggerDialogueTutorial(SLGGame.RefData.TriggerDialogueDocTable.TriggerDialogueDocsByKey((int)_id));
		}

		/// <summary>
		/// Conditions are parsed from the doc on every call. Once a dialogue starts,
		/// openIsInTutorial makes further trigger calls return false until the dialogue's close
		/// callback runs closeIsInTutorial.
		/// </summary>
		public bool TriggerDialogueTutorial(SLGGame.RefData.TriggerDialogueDoc _info)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix2_TriggerDialogueTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp1376(this, _info);
			}
			if (Singleton<WCGGame>.instance.isInTutorial)
			{
				return false;
			}
			if (this.GetTutorialInfo((long)_info.Id))
			{
				return false;
			}
			if (!Singleton<WCGTutorialConditionDeal>.instance.IsEnable(WCGTutorialConditionGroupObj.readConditionGroupList(_info.ConditionGroupObj, "condition_group_obj")))
			{
				return false;
			}
			Singleton<WCGGame>.instance.openIsInTutorial();
			Singleton<WCGInputListener>.instance.onGround = true;
			WCGSDKMainId004ProtocolMgr protocolMgr = WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance;
			SLGGame.RefData.General general = SLGGame.RefData.GeneralTable.Instance;
			protocolMgr.processADForTutorial(StringUtil.StringBuild(new object[]
			{
				general.TutorialVersion,
				"_",
				_info.Id,
				"_0"
			}));
			// Before the dialogue opens, the game returns to the main city and the blank mask
			// opened by ReqTriggerTutorial is closed.
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, false, false, false);
			SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
			// The close callback marks the dialogue done with upload, ends the tutorial state,
			// runs and clears dialogueAction, then requests the next tutorial check. Because of
			// this order, the next check already sees this dialogue as finished.
			SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.OpenWnd(_info.TalkId, delegate
			{
				this.AddTutorialInfo(_info.Id, true);
				Singleton<WCGGame>.instance.closeIsInTutorial();
				if (this.dialogueAction != null)
				{
					this.dialogueAction();
					this.dialogueAction = null;
				}
				Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
			});
			return true;
		}

		/// <summary>
		/// Completes, with upload, every optional tutorial collected for the clicked object. It
		/// then drops the object's entries, discards a still-live effect and detaches this handler,
		/// so later clicks on the object no longer arrive here.
		/// </summary>
		private void OnClickOptionGo(GameObject _go)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_OnClickOptionGo;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp275(this, _go);
				return;
			}
			if (this.optionTutorialDic.ContainsKey(_go) && this.optionTutorialDic[_go] != null)
			{
				for (int i = 0; i < this.optionTutorialDic[_go].Count; i++)
				{
					this.AddTutorialInfo(this.optionTutorialDic[_go][i], true);
					UnityEngine.Debug.Log("Done : " + this.optionTutorialDic[_go][i]);
				}
			}
			this.optionTutorialDic.Remove(_go);
			if (this.optionTutorialManekiDic.ContainsKey(_go))
			{
				if (this.optionTutorialManekiDic[_go].sfxMono != null)
				{
					this.optionTutorialManekiDic[_go].forceDiscard();
				}
				this.optionTutorialManekiDic[_go] = null;
				this.optionTutorialManekiDic.Remove(_go);
			}
			// A new delegate for the same method and instance compares equal to the one attached
			// in TriggerOptionTutorial.
			ALUGUICommon.removeBtnClick(_go, new Action<GameObject>(this.OnClickOptionGo));
		}

		/// <summary>
		/// Returns null for an id not in TutorialTable; AddTutorialInfo uses that null to fall
		/// through to the optional lookup.
		/// </summary>
		public WCGOutCombatTutorialRef GetTutorialRef(long _id)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_GetTutorialRef;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp1377(this, _id);
			}
			if (this.keyToIndex.ContainsKey(_id))
			{
				return this._m_lOutCombatTutorialList[this.keyToIndex[_id]];
			}
			return null;
		}

		/// <summary>
		/// Same lookup against the optional table; null for unknown ids.
		/// </summary>
		public OptionalTutorialRef GetOptionalTutorialRef(long _id)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_GetOptionalTutorialRef;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp1378(this, _id);
			}
			if (this.optionalKeyToIndex.ContainsKey(_id))
			{
				return this._m_lOptionalTutorialList[this.optionalKeyToIndex[_id]];
			}
			return null;
		}

		/// <summary>
		/// Does nothing when both stage and view are already current. Entering a different stage
		/// ignores _viewType; the view is switched through the stage's scene only when already in
		/// the main or tutorial stage.
		/// </summary>
		public static void switchStage(SLGStageType _stageType, SLGUIViewType _viewType)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_switchStage;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp1382(_stageType, _viewType);
				return;
			}
			if (_NORRADORBasicGameStage.curWCGGameStageType == _stageType && _AWCGBasicUIScene.curWCGUIViewType == _viewType)
			{
				return;
			}
			if (_stageType == SLGStageType.MAIN)
			{
				if (_NORRADORBasicGameStage.curWCGGameStageType != SLGStageType.MAIN)
				{
					WCGGStageMain.instance.enterStage();
					return;
				}
				_NORRADORBasicUIScene<WCGGUISceneMain>.instance.enterScene(_viewType, false);
				return;
			}
			else
			{
				if (_stageType == SLGStageType.TUTORIAL)
				{
					if (_NORRADORBasicGameStage.curWCGGameStageType != SLGStageType.TUTORIAL)
					{
						// The battle window is popped before the tutorial stage is entered.
						SlgUIMgr.instance.PopWindow(SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.UIName, null);
						GStageTutorial.instance.enterStage();
						return;
					}
					_NORRADORBasicUIScene<GUISceneTutorial>.instance.enterScene(_viewType, false);
					return;
				}
				else
				{
					// Stage types other than MAIN, TUTORIAL and GUIDE are only logged.
					if (_stageType != SLGStageType.GUIDE)
					{
						UnityEngine.Debug.Log(string.Concat(new object[]
						{
							"switchStage to ",
							_stageType,
							", _viewType:  ",
							_viewType
						}));
						return;
					}
					// A new guide stage object is created each time the guide stage is entered;
					// when already in it, the call does nothing, view included.
					if (_NORRADORBasicGameStage.curWCGGameStageType != SLGStageType.GUIDE)
					{
						GuideBattleStage guideStage = new GuideBattleStage();
						guideStage.enterStage();
						return;
					}
					return;
				}
			}
		}

		/// <summary>
		/// Only the scene type is compared, so a call for the current scene with a different view
		/// returns without changing the view.
		/// </summary>
		public static void switchScene(SLGUISceneType _sceneType, SLGUIViewType _viewType = SLGUIViewType.MAINCITY)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_switchScene;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp1383(_sceneType, _viewType);
				return;
			}
			if (_AWCGBasicUIScene.curWCGUISceneType == _sceneType)
			{
				return;
			}
			if (_sceneType == SLGUISceneType.MAIN)
			{
				_NORRADORBasicUIScene<WCGGUISceneMain>.instance.enterScene(_viewType, false);
				return;
			}
			if (_sceneType == SLGUISceneType.TUTORIAL)
			{
				_NORRADORBasicUIScene<GUISceneTutorial>.instance.enterScene(_viewType, false);
				return;
			}
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"switchScene to ",
				_sceneType,
				", _viewType:  ",
				_viewType
			}));
		}

		/// <summary>
		/// Marks one tutorial finished. An id already done returns at once, so nothing is uploaded
		/// twice. The category is found by checking the common, optional and dialogue index maps in
		/// that order; an id in none of them is treated as forced and appended to tutorialList and
		/// the comma list.
		/// </summary>
		public void AddTutorialInfo(long _tutorialID, bool _upload = true)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_AddTutorialInfo;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp1384(this, _tutorialID, _upload);
				return;
			}
			if (this.GetTutorialInfo(_tutorialID))
			{
				return;
			}
			if (this.CommonIndexDic.ContainsKey(_tutorialID))
			{
				// Remove followed by Insert replaces one character. Example: CommonTutorialInfo
				// "000" with index 1 becomes "00", then "010".
				this.CommonTutorialInfo = this.CommonTutorialInfo.Remove(this.CommonIndexDic[_tutorialID], 1);
				this.CommonTutorialInfo = this.CommonTutorialInfo.Insert(this.CommonIndexDic[_tutorialID], "1");
			}
			else if (this.OptionIndexDic.ContainsKey(_tutorialID))
			{
				this.OptionTutorialInfo = this.OptionTutorialInfo.Remove(this.OptionIndexDic[_tutorialID], 1);
				this.OptionTutorialInfo = this.OptionTutorialInfo.Insert(this.OptionIndexDic[_tutorialID], "1");
			}
			else if (this.DialogueIndexDic.ContainsKey(_tutorialID))
			{
				this.DialogueInfo = this.DialogueInfo.Remove(this.DialogueIndexDic[_tutorialID], 1);
				this.DialogueInfo = this.DialogueInfo.Insert(this.DialogueIndexDic[_tutorialID], "1");
			}
			else
			{
				this.tutorialList.Add(_tutorialID);
				// The comma goes before every id except the first: adding 3 then 7 to an empty
				// string gives "3", then "3,7".
				if (!string.IsNullOrEmpty(this.ForceTutorialInfo))
				{
					this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
					{
						this.ForceTutorialInfo,
						","
					});
				}
				this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
				{
					this.ForceTutorialInfo,
					_tutorialID
				});
			}
			// Uploads require the server toggle. For an out-of-combat or optional tutorial, only
			// the id equal to its endId is reported, so a multi-step chain is sent once, at its
			// last step. Ids found in neither ref table are sent every time.
			if (_upload)
			{
				WCGOutCombatTutorialRef tutorialRef = this.GetTutorialRef(_tutorialID);
				if (tutorialRef != null)
				{
					if (this.tutorialSeverToggle && (long)tutorialRef.endId == _tutorialID)
					{
						Singleton<AppsFlyerMgr>.instance.CheckMandatoryTutorial(_tutorialID);
						// Id 180 additionally sends a processAD event carrying the player id and
						// TimeUtil.Ping.
						if (_tutorialID == 180L)
						{
							WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(Singleton<CharacterMgr>.instance.PlayerId.ToString(), (EWCGMechanistPHPEventIndex)4002, TimeUtil.Ping.ToString(), true, false);
						}
						if (WCGGSClientListener.instance != null)
						{
							WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
						}
					}
				}
				else
				{
					OptionalTutorialRef optionalTutorialRef = this.GetOptionalTutorialRef(_tutorialID);
					if (optionalTutorialRef != null)
					{
						if (this.tutorialSeverToggle && (long)optionalTutorialRef.endId == _tutorialID)
						{
							WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
						}
					}
					else if (this.tutorialSeverToggle)
					{
						WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
					}
				}
			}
		}

		/// <summary>
		/// Applies a progress string in the GetTutorialInfo layout: forced ids separated by ',',
		/// then the common, optional and dialogue character strings, with ';' between parts.
		/// tutorialList is always cleared first, so a null or empty string empties it while the
		/// four strings keep their values. Any exception is logged rather than thrown.
		/// </summary>
		public void SetTutorialInfo(string _info)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_SetTutorialInfo;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp275(this, _info);
				return;
			}
			try
			{
				if (this.tutorialList != null)
				{
					this.tutorialList.Clear();
				}
				if (!string.IsNullOrEmpty(_info))
				{
					int num = 0;
					// Empty segments are dropped, so each index below refers to the n-th non-empty
					// segment. The forced part is read only when at least two segments exist, the
					// common part when at least three, and the optional and dialogue parts only
					// when there are four or more.
					string[] array = _info.Split(new char[]
					{
						';'
					}, StringSplitOptions.RemoveEmptyEntries);
					if (array.Length > 1)
					{
						this.ForceTutorialInfo = array[0];
						string[] array2 = array[0].Split(new char[]
						{
							','
						}, StringSplitOptions.RemoveEmptyEntries);
						for (int i = 0; i < array2.Length; i++)
						{
							// Entries that fail to parse or parse to 0 are logged and skipped;
							// repeated ids are added once.
							long num2 = 0L;
							long.TryParse(array2[i], out num2);
							if (num2 == 0L)
							{
								UnityEngine.Debug.LogError("服务端引导数据下发错误：" + _info);
							}
							else if (!this.tutorialList.Contains(num2))
							{
								this.tutorialList.Add(num2);
							}
						}
					}
					if (array.Length > 2)
					{
						// A received string shorter than the local one is padded with '0' so every
						// table row keeps a character. Example: local "0000" and received "11"
						// give num 2 and the result "1100". A longer received string gives a
						// negative num and is kept as received.
						num = this.CommonTutorialInfo.Length - array[1].Length;
						this.CommonTutorialInfo = array[1];
						for (int j = 0; j < num; j++)
						{
							this.CommonTutorialInfo = StringUtil.StringBuild(new object[]
							{
								this.CommonTutorialInfo,
								"0"
							});
						}
					}
					if (array.Length > 3)
					{
						num = this.OptionTutorialInfo.Length - array[2].Length;
						this.OptionTutorialInfo = array[2];
						for (int j = 0; j < num; j++)
						{
							this.OptionTutorialInfo = StringUtil.StringBuild(new object[]
							{
								this.OptionTutorialInfo,
								"0"
							});
						}
					}
					if (array.Length > 3)
					{
						num = this.DialogueInfo.Length - array[3].Length;
						this.DialogueInfo = array[3];
						for (int j = 0; j < num; j++)
						{
							this.DialogueInfo = StringUtil.StringBuild(new object[]
							{
								this.DialogueInfo,
								"0"
							});
						}
					}
				}
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.LogErrorFormat("SetTutorialInfo exception:{0}", new object[]
				{
					ex
				});
			}
		}

		/// <summary>
		/// Serialises progress as forced;common;optional;dialogue, the layout SetTutorialInfo reads
		/// back. Example: forced 1 and 2 done, common "10", one unfinished optional and no
		/// dialogues give "1,2;10;0;".
		/// </summary>
		public string GetTutorialInfo()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_GetTutorialInfo;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp314(this);
			}
			return StringUtil.StringBuild(new object[]
			{
				this.ForceTutorialInfo,
				";",
				this.CommonTutorialInfo,
				";",
				this.OptionTutorialInfo,
				";",
				this.DialogueInfo
			});
		}

		/// <summary>
		/// Forced ids are found in tutorialList; otherwise the id's character in the matching index
		/// string decides. An id listed in CommonIndexDic is answered from that string alone, and
		/// an id known to no collection counts as not done.
		/// </summary>
		public bool GetTutorialInfo(long _tutorialID)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix1_GetTutorialInfo;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp357(this, _tutorialID);
			}
			if (this.tutorialList != null && this.tutorialList.Contains(_tutorialID))
			{
				return true;
			}
			if (this.CommonIndexDic.ContainsKey(_tutorialID))
			{
				return this.CommonTutorialInfo[this.CommonIndexDic[_tutorialID]] == '1';
			}
			return (this.OptionIndexDic.ContainsKey(_tutorialID) && this.OptionTutorialInfo[this.OptionIndexDic[_tutorialID]] == '1') || (this.DialogueIndexDic.ContainsKey(_tutorialID) && this.DialogueInfo[this.DialogueIndexDic[_tutorialID]] == '1');
		}

		/// <summary>
		/// True only when the forced count equals forceTutorialNum and none of the three strings
		/// contains a '0'; empty strings count as complete.
		/// </summary>
		public bool IsCompleteTutorial()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_IsCompleteTutorial;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp229(this);
			}
			return this.tutorialList.Count == this.forceTutorialNum && !this.CommonTutorialInfo.Contains("0") && !this.OptionTutorialInfo.Contains("0") && !this.DialogueInfo.Contains("0");
		}

		/// <summary>
		/// Marks forced tutorials (id below 1000) done in table order, without uploading. With
		/// _battleOnly the loop stops at the first forced id above DmConstant.First_Tutorial_Id, so
		/// later rows are not visited. Ids of 1000 and above are skipped without ending the loop.
		/// </summary>
		public void CompleteForceTutorial(bool _battleOnly = false)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_CompleteForceTutorial;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp358(this, _battleOnly);
				return;
			}
			if (this.tutorialList == null)
			{
				this.tutorialList = new List<long>();
			}
			for (int i = 0; i < SLGGame.RefData.TutorialTable.Count; i++)
			{
				SLGGame.RefData.Tutorial tutorial = SLGGame.RefData.TutorialTable.Tutorials(i);
				int id = tutorial.Id;
				if (id < 1000)
				{
					if (_battleOnly && id > DmConstant.First_Tutorial_Id)
					{
						break;
					}
					if (!this.tutorialList.Contains((long)id))
					{
						this.tutorialList.Add((long)id);
						if (!string.IsNullOrEmpty(this.ForceTutorialInfo))
						{
							this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
							{
								this.ForceTutorialInfo,
								","
							});
						}
						this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
						{
							this.ForceTutorialInfo,
							id
						});
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds every progress string as fully done and uploads once if the server toggle is
		/// on. Because the list is cleared first, the early return below is reached only when the
		/// table lists a forced id twice. That return comes before the optional and dialogue
		/// strings are filled and before the upload.
		/// </summary>
		public void CompleteTutorial()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_CompleteTutorial;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp6(this);
				return;
			}
			this.tutorialList.Clear();
			this.ForceTutorialInfo = string.Empty;
			this.CommonTutorialInfo = string.Empty;
			this.OptionTutorialInfo = string.Empty;
			this.DialogueInfo = string.Empty;
			for (int i = 0; i < SLGGame.RefData.TutorialTable.Count; i++)
			{
				SLGGame.RefData.Tutorial tutorial = SLGGame.RefData.TutorialTable.Tutorials(i);
				int id = tutorial.Id;
				if (id >= 1000)
				{
					this.CommonTutorialInfo = StringUtil.StringBuild(new object[]
					{
						this.CommonTutorialInfo,
						"1"
					});
				}
				else
				{
					if (this.tutorialList.Contains((long)id))
					{
						return;
					}
					this.tutorialList.Add((long)id);
					if (!string.IsNullOrEmpty(this.ForceTutorialInfo))
					{
						this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
						{
							this.ForceTutorialInfo,
							","
						});
					}
					this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
					{
						this.ForceTutorialInfo,
						id
					});
				}
			}
			for (int i = 0; i < SLGGame.RefData.OptionalTutorialTable.Count; i++)
			{
				this.OptionTutorialInfo = StringUtil.StringBuild(new object[]
				{
					this.OptionTutorialInfo,
					"1"
				});
			}
			for (int i = 0; i < SLGGame.RefData.TriggerDialogueDocTable.Count; i++)
			{
				this.DialogueInfo = StringUtil.StringBuild(new object[]
				{
					this.DialogueInfo,
					"1"
				});
			}
			if (this.tutorialSeverToggle)
			{
				WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
			}
		}

		/// <summary>
		/// Sets every tutorial back to not done while keeping string lengths, so the character
		/// positions from InitRefData stay valid.
		/// </summary>
		public void ResetTutorial()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_ResetTutorial;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp6(this);
				return;
			}
			this.ForceTutorialInfo = string.Empty;
			this.tutorialList.Clear();
			this.CommonTutorialInfo = this.CommonTutorialInfo.Replace("1", "0");
			this.OptionTutorialInfo = this.OptionTutorialInfo.Replace("1", "0");
			this.DialogueInfo = this.DialogueInfo.Replace("1", "0");
			if (this.tutorialSeverToggle)
			{
				WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
			}
		}

		/// <summary>
		/// Resets one tutorial and uploads only when something changed. A forced id is removed from
		/// tutorialList, and ForceTutorialInfo is rebuilt from the remaining list in list order.
		/// Other ids have their character set to '0'.
		/// </summary>
		public void ResetTutorial(long _id)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix1_ResetTutorial;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp285(this, _id);
				return;
			}
			bool flag = false;
			if (this.tutorialList.Contains(_id))
			{
				this.tutorialList.Remove(_id);
				this.ForceTutorialInfo = string.Empty;
				for (int i = 0; i < this.tutorialList.Count; i++)
				{
					if (i != 0)
					{
						this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
						{
							this.ForceTutorialInfo,
							","
						});
					}
					this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
					{
						this.ForceTutorialInfo,
						this.tutorialList[i]
					});
				}
				flag = true;
			}
			else if (this.CommonIndexDic.ContainsKey(_id))
			{
				this.CommonTutorialInfo = this.CommonTutorialInfo.Remove(this.CommonIndexDic[_id], 1);
				this.CommonTutorialInfo = this.CommonTutorialInfo.Insert(this.CommonIndexDic[_id], "0");
				flag = true;
			}
			else if (this.OptionIndexDic.ContainsKey(_id))
			{
				this.OptionTutorialInfo = this.OptionTutorialInfo.Remove(this.OptionIndexDic[_id], 1);
				this.OptionTutorialInfo = this.OptionTutorialInfo.Insert(this.OptionIndexDic[_id], "0");
				flag = true;
			}
			else if (this.DialogueIndexDic.ContainsKey(_id))
			{
				this.DialogueInfo = this.DialogueInfo.Remove(this.DialogueIndexDic[_id], 1);
				this.DialogueInfo = this.DialogueInfo.Insert(this.DialogueIndexDic[_id], "0");
				flag = true;
			}
			if (flag && this.tutorialSeverToggle)
			{
				WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
			}
		}

		/// <summary>
		/// Common, optional and dialogue ids only have their character set to '0'. A forced id
		/// rewinds forced progress: forced ids in rows before the first row whose id is at least
		/// _id are marked done, and that row and all later ones become not done. Example: table ids
		/// 1, 2, 3, 1001 with _id 3 give tutorialList [1, 2] and ForceTutorialInfo "1,2".
		/// </summary>
		public void RestartTutorial(long _id)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_RestartTutorial;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp285(this, _id);
				return;
			}
			bool flag = false;
			// The common check comes first because common ids are also keys of TutorialTable and
			// would otherwise take the forced branch.
			if (this.CommonIndexDic.ContainsKey(_id))
			{
				this.CommonTutorialInfo = this.CommonTutorialInfo.Remove(this.CommonIndexDic[_id], 1);
				this.CommonTutorialInfo = this.CommonTutorialInfo.Insert(this.CommonIndexDic[_id], "0");
				flag = true;
			}
			else if (SLGGame.RefData.TutorialTable.ContainsKey((int)_id))
			{
				this.tutorialList.Clear();
				this.ForceTutorialInfo = string.Empty;
				for (int i = 0; i < SLGGame.RefData.TutorialTable.Count; i++)
				{
					SLGGame.RefData.Tutorial tutorial = SLGGame.RefData.TutorialTable.Tutorials(i);
					int id = tutorial.Id;
					if (id >= _id)
					{
						break;
					}
					if (id < 1000)
					{
						// The separator is added for every row after the first, keyed on the row
						// index rather than the number of ids written so far.
						if (i != 0)
						{
							this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
							{
								this.ForceTutorialInfo,
								","
							});
						}
						this.ForceTutorialInfo = StringUtil.StringBuild(new object[]
						{
							this.ForceTutorialInfo,
							id
						});
						this.tutorialList.Add((long)id);
					}
				}
				flag = true;
			}
			else if (this.OptionIndexDic.ContainsKey(_id))
			{
				this.OptionTutorialInfo = this.OptionTutorialInfo.Remove(this.OptionIndexDic[_id], 1);
				this.OptionTutorialInfo = this.OptionTutorialInfo.Insert(this.OptionIndexDic[_id], "0");
				flag = true;
			}
			else if (this.DialogueIndexDic.ContainsKey(_id))
			{
				this.DialogueInfo = this.DialogueInfo.Remove(this.DialogueIndexDic[_id], 1);
				this.DialogueInfo = this.DialogueInfo.Insert(this.DialogueIndexDic[_id], "0");
				flag = true;
			}
			if (flag && this.tutorialSeverToggle)
			{
				WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_009_SetGuildeInfo());
			}
		}

		/// <summary>
		/// Hides the current out-of-combat tutorial window, the movement mask and the blank mask,
		/// plus the dialogue window unless _showDialog is set. Only calls with _showDialog false
		/// add to hideCount, and ShowTutorialWnd must bring the count back to 0 before anything
		/// reappears.
		/// </summary>
		public void HideTutorialWnd(bool _showDialog = false)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_HideTutorialWnd;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp358(this, _showDialog);
				return;
			}
			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.currentTutorial != null)
			{
				ALUGUICommon.setGameObjEnable(_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.currentTutorial.Wnd.getGameObj(), false);
			}
			if (WCGGGUIWndMovementMask.instance.isShow)
			{
				ALUGUICommon.setGameObjEnable(WCGGGUIWndMovementMask.instance.wnd.gameObject, false);
			}
			this.hideMask = true;
			if (!_showDialog && SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.isShow)
			{
				ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.wnd.gameObject);
			}
			// Records whether the blank mask was showing so that ShowTutorialWnd can reopen it.
			this.showBlank = SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.isShow;
			if (this.showBlank)
			{
				ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.wnd.gameObject);
			}
			if (!_showDialog)
			{
				this.hideCount++;
			}
		}

		/// <summary>
		/// Undoes HideTutorialWnd only when hideCount returns to exactly 0. Example: two hides then
		/// one show leave the count at 1 and everything hidden; the second show brings it to 0 and
		/// restores the windows. A call with _showDialog true leaves the count unchanged.
		/// </summary>
		public void ShowTutorialWnd(bool _showDialog = false)
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_ShowTutorialWnd;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp358(this, _showDialog);
				return;
			}
			if (!_showDialog)
			{
				this.hideCount--;
			}
			if (this.hideCount == 0)
			{
				if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.currentTutorial != null)
				{
					ALUGUICommon.setGameObjEnable(_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.currentTutorial.Wnd.getGameObj(), true);
				}
				if (WCGGGUIWndMovementMask.instance.isShow)
				{
					ALUGUICommon.setGameObjEnable(WCGGGUIWndMovementMask.instance.wnd.gameObject, true);
				}
				this.hideMask = false;
				if (!_showDialog && SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.isShow)
				{
					ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.wnd.gameObject, true);
				}
				if (this.showBlank)
				{
					SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(true);
				}
			}
		}

		/// <summary>
		/// Opens the blank mask and broadcasts TRIGGER_TUTORIAL; TriggerDialogueTutorial closes
		/// this mask when a dialogue starts.
		/// </summary>
		public void ReqTriggerTutorial()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_ReqTriggerTutorial;
			if (hotfix != null)
			{
				hotfix.__Gen_Delegate_Imp6(this);
				return;
			}
			SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
			SlgMsgSend.SendMsg(SlgMsgType.TRIGGER_TUTORIAL, null);
		}

		/// <summary>
		/// Returns 0.1 plus any pending backpack grid animation time, then consumes that time by
		/// zeroing it, so the extra applies only once. Example: animTime 0.3 gives 0.4, and the
		/// next call gives 0.1.
		/// </summary>
		public float GetDeltaTime()
		{
			DelegateBridge hotfix = TutorialMgr.__Hotfix0_GetDeltaTime;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp310(this);
			}
			float num = 0.1f;
			if (SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.isShow && SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.BackpackGrid != null)
			{
				num += SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.BackpackGrid.animTime;
				SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.BackpackGrid.animTime = 0f;
			}
			return num;
		}

		/// <summary>
		/// One bridge per method and overload; each stays null unless XLua installs a hotfix for
		/// it.
		/// </summary>
		private static DelegateBridge _c__Hotfix0_ctor;

		private static DelegateBridge __Hotfix0_Discard;

		private static DelegateBridge __Hotfix0_Init;

		private static DelegateBridge __Hotfix0_Reg;

		private static DelegateBridge __Hotfix0_InitRefData;

		private static DelegateBridge __Hotfix0_TriggerOptionTutorial;

		private static DelegateBridge __Hotfix1_TriggerOptionTutorial;

		private static DelegateBridge __Hotfix2_TriggerOptionTutorial;

		private static DelegateBridge __Hotfix0_TriggerDialogueTutorial;

		private static DelegateBridge __Hotfix1_TriggerDialogueTutorial;

		private static DelegateBridge __Hotfix2_TriggerDialogueTutorial;

		private static DelegateBridge __Hotfix0_OnClickOptionGo;

		private static DelegateBridge __Hotfix0_GetTutorialRef;

		private static DelegateBridge __Hotfix0_GetOptionalTutorialRef;

		private static DelegateBridge __Hotfix0_getUIRectWithLockFuncType;

		private static DelegateBridge __Hotfix1_getUIRectWithLockFuncType;

		private static DelegateBridge __Hotfix2_getUIRectWithLockFuncType;

		private static DelegateBridge __Hotfix0_switchStage;

		private static DelegateBridge __Hotfix0_switchScene;

		private static DelegateBridge __Hotfix0_AddTutorialInfo;

		private static DelegateBridge __Hotfix0_SetTutorialInfo;

		private static DelegateBridge __Hotfix0_GetTutorialInfo;

		private static DelegateBridge __Hotfix1_GetTutorialInfo;

		private static DelegateBridge __Hotfix0_IsCompleteTutorial;

		private static DelegateBridge __Hotfix0_CompleteForceTutorial;

		private static DelegateBridge __Hotfix0_CompleteTutorial;

		private static DelegateBridge __Hotfix0_ResetTutorial;

		private static DelegateBridge __Hotfix1_ResetTutorial;

		private static DelegateBridge __Hotfix0_RestartTutorial;

		private static DelegateBridge __Hotfix0_HideTutorialWnd;

		private static DelegateBridge __Hotfix0_ShowTutorialWnd;

		private static DelegateBridge __Hotfix0_ReqTriggerTutorial;

		private static DelegateBridge __Hotfix0_GetDeltaTime;

		private List<WCGTutoriaEdgeRef> _m_lTutorialEdgeList;

		private List<WCGOutCombatTutorialRef> _m_lOutCombatTutorialList;

		private List<OptionalTutorialRef> _m_lOptionalTutorialList;

		/// <summary>
		/// Maps a tutorial id to its row in TutorialTable, which is also its position in
		/// _m_lOutCombatTutorialList.
		/// </summary>
		private Dictionary<long, int> keyToIndex;

		private Dictionary<long, int> optionalKeyToIndex;

		public EWCGMechanistPHPEventIndex curTutorialType;

		public long curTutorialIndex;

		/// <summary>
		/// Number of TutorialTable rows with an id below 1000, counted by InitRefData.
		/// </summary>
		private int forceTutorialNum;

		/// <summary>
		/// Comma-separated ids of finished forced tutorials, in the order they were added.
		/// </summary>
		private string ForceTutorialInfo;

		/// <summary>
		/// One character per tutorial with an id of 1000 or more: '1' when done, '0' otherwise, at
		/// the position given by CommonIndexDic.
		/// </summary>
		private string CommonTutorialInfo;

		/// <summary>
		/// Same character layout for optional tutorials, positioned by OptionIndexDic.
		/// </summary>
		private string OptionTutorialInfo;

		/// <summary>
		/// Same layout for trigger dialogues, positioned by DialogueIndexDic.
		/// </summary>
		private string DialogueInfo;

		private Dictionary<long, int> CommonIndexDic;

		private Dictionary<long, int> OptionIndexDic;

		private Dictionary<long, int> DialogueIndexDic;

		private const string tutorialToggleKey = "SLGTutorialToggle";

		private const string tutorialBattleToggleKey = "SLGTutorialBattleToggle";

		private const string tutorialServerKey = "SLGTutorialServerToggle";

		public bool tutorialBattleToggle = true;

		public bool tutorialToggle = true;

		/// <summary>
		/// Gates every progress upload; Init reads it from local storage.
		/// </summary>
		public bool tutorialSeverToggle = true;

		public Action clickAction;

		/// <summary>
		/// One-shot continuation, run and cleared after a dialogue closes, or when a trigger pass
		/// finds no dialogue to start.
		/// </summary>
		public Action dialogueAction;

		public float recTimeScale = 1f;

		public string Warning = string.Empty;

		public int heroListIndex;

		/// <summary>
		/// True while an option-highlight effect is loading.
		/// </summary>
		private bool isLoading;

		public bool hideMask;

		private bool showBlank;

		/// <summary>
		/// Number of HideTutorialWnd calls not yet matched by ShowTutorialWnd; Discard resets it.
		/// </summary>
		private int hideCount;
	}
}
