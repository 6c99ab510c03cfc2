using GC2GS.p001_BasicOp;

namespace SLGGame
{
    public partial class GSWriter_001_PlayerOp
    {
        /// <summary>
        /// Saves the tutorial progress as TutorialMgr writes it (forced;common;optional;dialogue).
        /// </summary>
        public static GC2GS_001_009_SetGuideInfo make_001_009_SetGuildeInfo()
        {
            GC2GS_001_009_SetGuideInfo mes = new GC2GS_001_009_SetGuideInfo();
            mes.setInfo(Singleton<TutorialMgr>.instance.GetTutorialInfo());
            return mes;
        }
    }
}
