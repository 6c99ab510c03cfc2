using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts a texture of the platform resources on an Image: the object "subId" of the bundle
/// "ui/texture/mainId". The newest request wins.
/// </summary>
public class WCGPGuiWndSprite
{
    private Image _m_iImage;
    private int _m_iSerial;

    public WCGPGuiWndSprite(Image _image)
    {
        _m_iImage = _image;
    }

    public void setTexture(WCGGTextureIndex _texIndex)
    {
        int serial = ++_m_iSerial;
        if (null == _texIndex)
        {
            discardTexture();
            return;
        }
        string objName = _texIndex.subId.ToString();
        LANRARIAPlatResCore.instance.loadAsset("ui/texture/" + _texIndex.mainId, (bool _isSuc, ALAssetBundleObj _assetObj) =>
        {
            if (serial != _m_iSerial || null == _m_iImage)
            {
                return;
            }
            Sprite sprite = (_isSuc && null != _assetObj) ? _assetObj.load<Sprite>(objName) : null;
            _m_iImage.sprite = sprite;
        });
    }

    /// <summary>Drops the shown texture; a load still running is ignored when it ends.</summary>
    public void discardTexture()
    {
        _m_iSerial++;
        if (null != _m_iImage)
        {
            _m_iImage.sprite = null;
        }
    }

    public void showWnd()
    {
        ALUGUICommon.setGameObjEnable(_m_iImage, true);
    }

    public void discard()
    {
        discardTexture();
        _m_iImage = null;
    }
}
