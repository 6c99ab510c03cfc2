using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// One line of the main window's queue panel: what runs, the time left and its progress; the
    /// guild help mark shows while the player is in a guild.
    /// </summary>
    public class GUIMonoQueueItem : _AALBasicUIWndMono
    {
        public Text txtName;
        public Text txtTime;
        public Slider sldProgress;
        public GameObject goHelp;

        public int id;
        public QueueType queueType;

        public void SetInfo(int _id, QueueType _type, int _time, float _progress)
        {
            id = _id;
            queueType = _type;
            ALUGUICommon.setLabelTxt(txtName, SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("QueueType_", _type)));
            ALUGUICommon.setLabelTxt(txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_time));
            sldProgress.value = Mathf.Clamp01(_progress);
        }

        public void SetCanAskForHelp(bool _can)
        {
            ALUGUICommon.setGameObjEnable(goHelp, _can);
        }
    }
}
