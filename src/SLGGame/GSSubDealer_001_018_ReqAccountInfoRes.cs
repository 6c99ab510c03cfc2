using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 001_018 the account's info: whether its first bind reward was taken, the name and its renames, the city's place on
    /// the world map; the player info the tutorial's end waits for.
    /// </summary>
    public class GSSubDealer_001_018_ReqAccountInfoRes : WCGSubDealer<GC2GS_001_018_ReqAccountInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_001_018_ReqAccountInfoRes _msg)
        {
            Singleton<CharacterMgr>.instance.SetFirstBlind(_msg.getFirstBind());
            Singleton<CharacterMgr>.instance.ChangePlayerName(_msg.getName(), _msg.getRenameTimes());
            Singleton<CharacterMgr>.instance.Pos = new UnityEngine.Vector2(_msg.getPosX(), _msg.getPosY());
            // The forced tutorial's end asks for the player info under the loading scene: with it the main stage is entered.
            if (_NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL && WCGGUISceneLoading.instance.isEntered)
            {
                TutorialMgr.switchStage(SLGStageType.MAIN, SLGUIViewType.MAINCITY);
            }
        }
    }
}
