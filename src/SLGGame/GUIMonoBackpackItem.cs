/*
 * One backpack cell: background, quality and icon images, count text, hero and equipment shard
 * parts, stars, equipment level, a first-drop marker and a count range text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBackpackItem : _TALUGUIMonoGridItem
	{
		public Image imgBg;
		public Image imgQuality;
		public Image imgIcon;
		public Button btnSelect;
		public GameObject goSpecial;
		public Text txtSpecial;
		public Text number;
		/// <summary>
		/// The new modifier hides the inherited name member, so this Text is reached only through a
		/// reference of this type.
		/// </summary>
		public new Text name;
		public GameObject goHeroShard;
		public GameObject goEquipShard;
		public GameObject goStarsParent;
		public Image imgShard;
		public Image imgHero;
		public Text txtEquipLevel;
		public List<GameObject> goStars;
		public GameObject goFirstDrop;
		public Text numberRangeTxt;
	}
}
