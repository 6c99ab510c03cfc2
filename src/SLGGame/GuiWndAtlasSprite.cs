using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Puts an atlas sprite on a SpriteRenderer: sprite (mainId, subId) is object "subId" of the
    /// bundle "map/sprite_mainId". The newest request wins.
    /// </summary>
    public class GuiWndAtlasSprite
    {
        private SpriteRenderer _m_srRenderer;
        private int _m_iSerial;

        public GuiWndAtlasSprite(SpriteRenderer _renderer)
        {
            _m_srRenderer = _renderer;
        }

        public void setTexture(int _mainId, int _subId)
        {
            int serial = ++_m_iSerial;
            SLGGameResModule.instance.loadAsset("map/sprite_" + _mainId, delegate(bool _isSuc, ALAssetBundleObj _assetObj)
            {
                if (serial != _m_iSerial || null == _m_srRenderer)
                {
                    return;
                }
                _m_srRenderer.sprite = (_isSuc && null != _assetObj) ? _assetObj.load<Sprite>(_subId.ToString()) : null;
            });
        }

        public void discard()
        {
            _m_iSerial++;
            if (null != _m_srRenderer)
            {
                _m_srRenderer.sprite = null;
            }
            _m_srRenderer = null;
        }
    }
}
