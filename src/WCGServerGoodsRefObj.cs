using System.Collections.Generic;

/// <summary>
/// A good as the server's catalogue describes it: ids, texts, icons, prices and what it gives.
/// </summary>
public class WCGServerGoodsRefObj
{
	public long game_goods_id;
	public string goods_name;
	public string goods_desc;
	public WCGGTextureIndex icon;
	public WCGGSpriteIndex quality_icon;
	public EWCGShopGoodsStyle goods_style_type;
	public int goods_num;
	public string show_price;
	public string recharge_price;
	public string recharge_price_percent;
	public int gem_count;
	public List<WCGCommonItemData> reward_list;
	public List<WCGCommonItemData> guildReward_list;
}
