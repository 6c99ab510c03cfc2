using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Single reference object that loads the SLGSOGameCommonInfo asset through the game resources.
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

        /// <summary>
        /// Draws the image gray (the common info's gray material); disgrayImage draws it as it is again.
        /// </summary>
        public static void grayImage(Image _image)
        {
            if (null == _image)
            {
                return;
            }
            _image.material = null == instance.obj ? null : instance.obj.grayMaterial;
        }

        public static void disgrayImage(Image _image)
        {
            if (null == _image)
            {
                return;
            }
            _image.material = null;
        }
    }
}
