/*
 * Callback signature reporting whether an asset bundle download succeeded, with its object.
 */
namespace GarvaFen {
	public delegate void _assetDownloadedDelegate (bool _isSuc, ALAssetBundleObj _assetObj);
}
