using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Loads the game's common settings asset through the game resources; also greys out and
    /// restores images of disabled buttons.
    /// </summary>
    public class SLGGameCommonInfo : _ATALBasicSingleRefObj<SLGSOGameCommonInfo>
    {
        private static SLGGameCommonInfo _g_instance = new SLGGameCommonInfo();

        public static SLGGameCommonInfo instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new SLGGameCommonInfo();
                }
                return _g_instance;
            }
        }

        protected override GarvaFen.ALResourceCore _resCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override string _resPath
        {
            get { return SLGSOGameCommonInfo.assetPath; }
        }

        protected override string _objName
        {
            get { return SLGSOGameCommonInfo.objName; }
        }

        public static void grayImage(Image _image)
        {
            if (null != _image)
            {
                _image.color = Color.gray;
            }
        }

        public static void disgrayImage(Image _image)
        {
            if (null != _image)
            {
                _image.color = Color.white;
            }
        }
    }
}
