/*
 * Shows the current novice guide chapter's name and how many of its tasks are no longer unreached.
 * Both are read from TaskNewMgr each time the window opens, and the close button hides it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The novice guide chapter the task bar opens: the chapter and how many of its tasks are done.
    /// </summary>
    public class GUIWndNoviceGuideChapter : SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>
    {
        public GUIWndNoviceGuideChapter()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoNoviceGuideChapter.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoNoviceGuideChapter.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            int chapter = TaskNewMgr.instance.curGuideTaskChapter;
            // A chapter missing from the table leaves the name label as it was.
            if (RefData.TutorialChapterTaskTable.ContainsKey(chapter))
            {
                ALUGUICommon.setLabelTxt(wnd.txtChapter, SLGLanguageSqlite.instance.GetLanguage(RefData.TutorialChapterTaskTable.TutorialChapterTasksByKey(chapter).TutorialChapterName));
            }
            int done = 0;
            for (int i = 0; i < TaskNewMgr.instance.guideTaskList.Count; i++)
            {
                // Every state other than UnReach counts as done: 5 tasks with 2 unreached show
                // "3/5", and an empty list shows "0/0".
                if (TaskNewMgr.instance.guideTaskList[i].state != TaskStatusType.UnReach)
                {
                    done++;
                }
            }
            ALUGUICommon.setLabelTxt(wnd.txtProgress, StringUtil.StringBuild(done, "/", TaskNewMgr.instance.guideTaskList.Count));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
