/*
 * A normal-layer window that loads its prefab from the pub mono's asset path and object name and
 * adds no behaviour of its own.
 */
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The guild pub window.
	/// </summary>
	public class GUIWndGuildPub : SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>
	{
		public GUIWndGuildPub() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildPub.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildPub.objName; }
		}
	}
}
