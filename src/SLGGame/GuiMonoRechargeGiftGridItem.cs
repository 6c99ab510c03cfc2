/*
 * Bindings for one row of the recharge gift grid. The row holds two layouts, a gift bag and a
 * diamond bag, each with its own root object. Each layout has buy and details buttons, reward item
 * displays, sale and discount images, and texts for name, price, diamond count, time, tips and
 * tag. Left and right variants of the info and tip objects, and two extra bags each with their own
 * buy button, name, price and diamond texts, fill out the row.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoRechargeGiftGridItem : _TALUGUIMonoGridItem
	{
		/// <summary>
		/// Reward slots are held in an array, so the row can show a varying number of rewards.
		/// </summary>
		public GUIMonoBackpackItem[] rewardItems;
		public GUIMonoBackpackItem bag1RewardItem;
		public GUIMonoBackpackItem bag2RewardItem;
		public Image bgImg;
		public Image saleImg;
		public Image rightDiscountImg;
		public Image leftDiscountImg;
		public Button buyBtn;
		public Button detailsBtn;
		public Button bag1BuyBtn;
		public Button bag2BuyBtn;
		public Text timeTxt;
		public GameObject giftBagGo;
		public GameObject diamondBagGo;
		public Text nameTxt;
		public Text saleTxt;
		public Text discountTxt;
		public GameObject discountGo;
		public Text priceTxt;
		public Text diamondNumTxt;
		public Text tipsTxt;
		public Text tagTxt;
		public GameObject infoGo;
		public GameObject rightInfoGo;
		public GameObject tipsGo;
		public GameObject rightTipsGo;
		public GameObject leftInfoGo;
		public GameObject leftTipsGo;
		/// <summary>
		/// Bags 1 and 2 each have a name, price and diamond text, matching bag1BuyBtn and
		/// bag2BuyBtn.
		/// </summary>
		public Text bag1NameTxt;
		public Text bag1PriceTxt;
		public Text bag1DiamondNumTxt;
		public Text bag2PriceTxt;
		public Text bag2NameTxt;
		public Text bag2DiamondNumTxt;
	}
}
