using System.Collections.Generic;
using GarvaFen;
using HeroModule;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The hero details window: the hero set in HeroID (its preview, level and fight attributes) and its rune page.
	/// </summary>
	public class GUIWndHeroInfoNEW : SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>
	{
		public GUIWndHeroInfoNEW() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoHeroInfoNEW.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoHeroInfoNEW.objName; }
		}

		/// <summary>The hero shown.</summary>
		public int HeroID;

		/// <summary>The rune page of the hero.</summary>
		public GUIWndHeroRune HeroRune { get; private set; }

		public GUIWndSubHeroPreview HeroPreview { get; private set; }

		protected override void _onWndInitDone()
		{
			HeroRune = new GUIWndHeroRune(wnd.monoHeroRune);
			HeroPreview = new GUIWndSubHeroPreview(wnd.monoHeroPreview);
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		protected override void _onShowWnd()
		{
			DataHero hero = BizHero.GetDataHero(HeroID);
			HeroPreview.showWnd();
			HeroPreview.SetHeroData(hero);
			Dictionary<EnumAttribute, float> attribute = BizHero.GetHeroFightAttribute(HeroID);
			ALUGUICommon.setLabelTxt(wnd.txtLevel, SLGLanguageSqlite.instance.getLanguage("Level", hero.Level));
			ALUGUICommon.setLabelTxt(wnd.txtStrength, attribute[EnumAttribute.strength]);
			ALUGUICommon.setLabelTxt(wnd.txtIntellect, attribute[EnumAttribute.intellect]);
			ALUGUICommon.setLabelTxt(wnd.txtPhysique, attribute[EnumAttribute.physique]);
			ALUGUICommon.setLabelTxt(wnd.txtTroops, attribute[EnumAttribute.troops]);
			ALUGUICommon.setLabelTxt(wnd.txtPhyAtk, attribute[EnumAttribute.heroPhyAtk]);
			ALUGUICommon.setLabelTxt(wnd.txtMagAtk, attribute[EnumAttribute.heroMagAtk]);
			ALUGUICommon.setLabelTxt(wnd.txtPhyDef, attribute[EnumAttribute.heroPhyDef]);
			ALUGUICommon.setLabelTxt(wnd.txtMagDef, attribute[EnumAttribute.heroMagDef]);
		}

		protected override void _onHideWnd()
		{
			HeroPreview.hideWnd();
		}

		/// <summary>A red dot on the hero button: a hero card's shards are enough to merge.</summary>
		public bool GetShowRed()
		{
			return GUIWndBackpackView.instance.GetExistCanMerge(ItemMgr.instance.GetBackpackItemList(EnumItemType.HeroCardShard));
		}
	}
}
