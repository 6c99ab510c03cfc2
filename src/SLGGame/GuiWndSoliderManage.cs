using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The soldier management window.
	/// </summary>
	public class GuiWndSoliderManage : SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>
	{
		public GuiWndSoliderManage() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GuiMonoSoliderManage.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GuiMonoSoliderManage.objName; }
		}
	}
}
