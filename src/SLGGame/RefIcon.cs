using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Puts an icon of the tables on a window sprite.
    /// </summary>
    public static class RefIcon
    {
        public static void SetIcon(WCGGuiWndSprite _sprite, WCGGSpriteIndex _index)
        {
            if (null != _sprite && null != _index)
            {
                _sprite.setTexture(_index.mainId, _index.subId);
            }
        }

        public static void SetIcon(WCGGuiWndSprite _sprite, int _mainId, int _subId)
        {
            if (null != _sprite)
            {
                _sprite.setTexture(_mainId, _subId);
            }
        }

        /// <summary>The troop frame of the quality.</summary>
        public static void SetSoliderQuality(WCGGuiWndSprite _sprite, EnumHeroQuality _quality)
        {
            StructGuildFlag frame = StringUtil.GetArmyFrameTexture(_quality);
            SetIcon(_sprite, frame.MainId, frame.SubId);
        }
    }
}
