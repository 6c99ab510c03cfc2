/*
 * Version initialisation callbacks: a version number with its info list on success, else
 * initVersionFail.
 */
namespace GarvaFen
{
    using System.Collections.Generic;

	public interface _IALAssetBundleVersionInitFunc
	{
        void initVersionSetList(long _versionNum, List<ALAssetBundleVersionInfo> _versionInfoList);

        void initVersionFail();
	}
}
