/*
 * Holds one purchasable product from the backend catalogue. It adds the SDK product id, sort order
 * and SDK-supplied price to the inherited server goods fields, and exposes them through
 * _IGoodsInfo for shop display.
 */
using SLGGame;
using System;
using System.Collections.Generic;
using UnityEngine;
public class WCGPHPGameGoodsInfoConfig : WCGServerGoodsRefObj, _IGoodsInfo
{
	public string sdkGoodsId;

	public int index;

	public List<string> activityIdList;

	public string ShowPriceBySDK;

	public EWCGRechargeGoodsChannelType goodsChannel;

	/// <summary>
	/// Looks up the stored name key in the language table.
	/// </summary>
	public string getName()
	{
		return SLGLanguageSqlite.instance.getLanguage(this.goods_name);
	}

	public string getDesc()
	{
		return SLGLanguageSqlite.instance.getLanguage(this.goods_desc);
	}

	public WCGGTextureIndex getTexIcon()
	{
		return this.icon;
	}

	public WCGGSpriteIndex getSpriteIcon()
	{
		return null;
	}

	public WCGGSpriteIndex getQualityIcon()
	{
		return this.quality_icon;
	}

	public bool isHero()
	{
		return this.goods_style_type == EWCGShopGoodsStyle.HERO;
	}

	public string getShowNum()
	{
		return this.goods_num.ToString();
	}

	public int getCanbuyNum()
	{
		return 0;
	}

	/// <summary>
	/// Prefers the price string the SDK reported, which WCGPHPGoodsConfigMgr writes in. Falls back
	/// to the backend's show_price when no SDK price has arrived.
	/// </summary>
	public string getShowPrice()
	{
		if (!string.IsNullOrEmpty(this.ShowPriceBySDK))
		{
			return this.ShowPriceBySDK;
		}
		Debug.Log("没有SDKSHOWPRICE");
		return this.show_price;
	}

	public void confirmBuy(Action _action)
	{
	}
}
