using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>Puts table icons on sprites: an icon by its ids, and the frame of a quality.</summary>
    public static class RefIcon
    {
        /// <summary>The icon group holding the quality frames, one per quality value.</summary>
        public const int QualityIconMainId = 10;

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

        public static void SetSoliderQuality(WCGGuiWndSprite _sprite, EnumHeroQuality _quality)
        {
            if (null != _sprite)
            {
                _sprite.setTexture(QualityIconMainId, (int)_quality);
            }
        }
    }
}
