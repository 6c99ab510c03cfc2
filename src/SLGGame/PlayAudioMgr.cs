using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Plays the game's sounds; a UI click (UI_CLICK) plays the click sound once registered.
    /// </summary>
    public class PlayAudioMgr
    {
        private const string CLICK_ASSET_PATH = "audio/ui_sound.unity3d";
        private const string CLICK_OBJ_NAME = "ui_click";

        private bool _m_bIsRegClick;
        private AudioClip _m_acClickClip;
        private AudioSource _m_asUISource;

        public void regClickDelegate()
        {
            if (_m_bIsRegClick)
            {
                return;
            }
            _m_bIsRegClick = true;
            SlgMsgSend.RegisterMsg(SlgMsgType.UI_CLICK, _onUIClick);
        }

        private void _onUIClick(object _obj)
        {
            if (null != _m_acClickClip)
            {
                _playUISound(_m_acClickClip);
                return;
            }
            SLGGameResModule.instance.loadAsset(CLICK_ASSET_PATH, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                _m_acClickClip = (_isSuc && null != _assetObj) ? _assetObj.load<AudioClip>(CLICK_OBJ_NAME) : null;
                if (null != _assetObj)
                {
                    _assetObj.staticAssetBundle();
                }
                _playUISound(_m_acClickClip);
            });
        }

        private void _playUISound(AudioClip _clip)
        {
            if (null == _clip)
            {
                return;
            }
            if (null == _m_asUISource)
            {
                WCGMainCameraMono main = WCGGame.instance.mainCamera;
                if (null == main)
                {
                    return;
                }
                GameObject go = null != main.audioListenerGo ? main.audioListenerGo : main.gameObject;
                _m_asUISource = go.AddComponent<AudioSource>();
            }
            _m_asUISource.PlayOneShot(_clip);
        }
    }
}
