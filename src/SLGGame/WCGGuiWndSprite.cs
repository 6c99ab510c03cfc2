using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Puts icon sprites on an Image. An icon (mainId, subId) is the object "subId" of the bundle
    /// "ui/icon/mainId"; a head icon id is the object of that id in "ui/icon/head". The newest request wins.
    /// </summary>
    public class WCGGuiWndSprite
    {
        private Image _m_iImage;
        private int _m_iSerial;

        public WCGGuiWndSprite(Image _image)
        {
            _m_iImage = _image;
        }

        public void setTexture(int _mainId, int _subId)
        {
            _load("ui/icon/" + _mainId, _subId.ToString());
        }

        public void setTexture(WCGGSpriteIndex _index)
        {
            setTexture(_index.mainId, _index.subId);
        }

        public void setTexture(int _iconId)
        {
            _load("ui/icon/head", _iconId.ToString());
        }

        /// <summary>Drops the shown sprite; a load still running is ignored when it ends.</summary>
        public void discardTexture()
        {
            _m_iSerial++;
            if (null != _m_iImage)
            {
                _m_iImage.sprite = null;
            }
        }

        public void discardShowTexture()
        {
            discardTexture();
            hideWnd();
        }

        public void discard()
        {
            discardTexture();
            _m_iImage = null;
        }

        public void showWnd()
        {
            ALUGUICommon.setGameObjEnable(_m_iImage, true);
        }

        public void hideWnd()
        {
            ALUGUICommon.setGameObjEnable(_m_iImage, false);
        }

        private void _load(string _assetPath, string _objName)
        {
            int serial = ++_m_iSerial;
            SLGGameResModule.instance.loadAsset(_assetPath, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                if (serial != _m_iSerial || null == _m_iImage)
                {
                    return;
                }
                Sprite sprite = (_isSuc && null != _assetObj) ? _assetObj.load<Sprite>(_objName) : null;
                if (null == sprite)
                {
                    Debug.LogWarning("Icon not found: " + _assetPath + " " + _objName);
                }
                _m_iImage.sprite = sprite;
            });
        }
    }
}
