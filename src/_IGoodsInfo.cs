using System;

/// <summary>
/// A good as a shop window shows it.
/// </summary>
public interface _IGoodsInfo
{
	string getName();
	string getDesc();
	WCGGTextureIndex getTexIcon();
	WCGGSpriteIndex getSpriteIcon();
	WCGGSpriteIndex getQualityIcon();
	bool isHero();
	string getShowNum();
	int getCanbuyNum();
	string getShowPrice();
	void confirmBuy(Action _action);
}
