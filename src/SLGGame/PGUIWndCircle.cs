using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The waiting circle shown over everything while the game waits for an answer.
    /// </summary>
    public class PGUIWndCircle : SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>
    {
        public PGUIWndCircle()
            : base(EALUIWndLayer.TOP)
        {
        }

        protected override string _monoAssetPath { get { return PGUIMonoCircle.assetPath; } }
        protected override string _monoObjName { get { return PGUIMonoCircle.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }
    }
}
