/*
 * Callback signatures for asset bundle group completion and integer-percent progress.
 */
namespace GarvaFen
{
	using UnityEngine;
	using DG.Tweening;
	
	public delegate void _assetBundleGroupDoneFunc ();
    public delegate void _assetBundleGroupProcessing ( int _percent );
}
