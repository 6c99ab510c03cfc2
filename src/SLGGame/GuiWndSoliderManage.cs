/*
 * Lists every SoliderDocTable troop whose barracks kind the city has, showing each troop's name
 * and count, and opens GUIWndSoliderInfo when a line is tapped. Each show rebuilds the troop list.
 * Rows are cloned from a hidden template only when more are needed, and rows left over are hidden,
 * so rows are reused across shows. _building maps a troop's barracks type to the city's building,
 * and a click makes that lookup again.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The soldier management window: the troops the city's army buildings recruit, a line each with the
	/// count in the city; a line opens that troop's recruit window.
	/// </summary>
	public class GuiWndSoliderManage : SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>
	{
		private List<SoliderDoc> _m_lSoliders = new List<SoliderDoc>();
		private List<GUIMonoSoliderSelectItem> _m_lItems = new List<GUIMonoSoliderSelectItem>();

		public GuiWndSoliderManage() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GuiMonoSoliderManage.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GuiMonoSoliderManage.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
			// The template stays hidden and serves only as the source for clones, which are made
			// under the same parent.
			ALUGUICommon.setGameObjEnable(wnd.itemTemplate, false);
			// The row pool starts empty; _onShowWnd grows it.
			_m_lItems.Clear();
		}

		protected override void _onShowWnd()
		{
			_m_lSoliders.Clear();
			for (int i = 0; i < SoliderDocTable.Count; i++)
			{
				SoliderDoc doc = SoliderDocTable.SoliderDocs(i);
				// A troop is kept only when its building exists as an ArmyBuildingModel. For
				// example, a magic troop is listed only if the city has a MagicBarracks.
				if (null != _building(doc))
				{
					_m_lSoliders.Add(doc);
				}
			}
			for (int i = 0; i < _m_lSoliders.Count; i++)
			{
				// A new row is cloned only past the pool's end, so a row made on an earlier show
				// is reused as is, and its click handler keeps its index.
				if (i >= _m_lItems.Count)
				{
					GUIMonoSoliderSelectItem item = Object.Instantiate(wnd.itemTemplate, wnd.itemTemplate.transform.parent);
					// This per-iteration copy gives each click lambda its own row index; the for
					// loop's variable is shared and would end at the list count.
					int index = i;
					ALUGUICommon.combineBtnClick(item.btnSelect, (GameObject _go) => OnClickSolider(index));
					_m_lItems.Add(item);
				}
				// _building is not null here, because the filter above kept only troops whose
				// building was found.
				ArmyBuildingModel.RecruitOrCureModel model = _building(_m_lSoliders[i]).GetCanUseArmyModel(_m_lSoliders[i].Id);
				ALUGUICommon.setGameObjEnable(_m_lItems[i], true);
				ALUGUICommon.setLabelTxt(_m_lItems[i].txtName, SLGLanguageSqlite.instance.GetLanguage(model.actorRefData.Name));
				ALUGUICommon.setLabelTxt(_m_lItems[i].txtNum, model.soliderNum);
			}
			// Rows beyond this show's troop count are hidden. For example, 5 pooled rows with 3
			// troops hide rows 3 and 4.
			for (int i = _m_lSoliders.Count; i < _m_lItems.Count; i++)
			{
				ALUGUICommon.setGameObjEnable(_m_lItems[i], false);
			}
		}

		/// <summary>The city's building that recruits a troop kind (none: the city has no such building).</summary>
		private static ArmyBuildingModel _building(SoliderDoc _doc)
		{
			// Every BarracksType other than MagicBarracks maps to the plain Barracks building.
			EnumBuildingType type = _doc.BarracksType == EnumBarracksType.MagicBarracks ? EnumBuildingType.MagicBarracks : EnumBuildingType.Barracks;
			// The as cast gives null when the building found is not an ArmyBuildingModel, and a
			// null result drops the troop from the list.
			return Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(type) as ArmyBuildingModel;
		}

		private void OnClickSolider(int _index)
		{
			// _index matches _m_lSoliders as rebuilt on the latest show, since rows are reused by
			// position.
			SLGBasicUIWnd<GUIWndSoliderInfo, GUIMonoSoliderInfo>.instance.OpenWnd(_building(_m_lSoliders[_index]).GetCanUseArmyModel(_m_lSoliders[_index].Id));
		}
	}
}
