
/*
 * Singleton holder for a WCGPSOLoginCommonInfo object that tells its generic base which resource
 * core, asset path and object name to load from. The static initializer creates the instance, and
 * the getter only creates a new one if the field is null.
 */
namespace WCGP.Unity
{
    public class WCGPLoginCommonInfo : _ATALBasicSingleRefObj<WCGPSOLoginCommonInfo>
    {
        protected override GarvaFen.ALResourceCore _resCore
        {
            get
            {
                return LANRARIAPlatResCore.instance;
            }
        }

        protected override string _resPath
        {
            get
            {
                return WCGPSOLoginCommonInfo.assetPath;
            }
        }

        protected override string _objName
        {
            get
            {
                return WCGPSOLoginCommonInfo.objName;
            }
        }

        private static WCGPLoginCommonInfo _g_instance = new WCGPLoginCommonInfo();

        public static WCGPLoginCommonInfo instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new WCGPLoginCommonInfo();
                }
                return _g_instance;
            }
        }
    }
}
