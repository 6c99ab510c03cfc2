/*
 * Fills one guild task row: a name localized by task id, progress over the task's last target, a
 * progress bar and a reward marker.
 */
using GarvaFen;

namespace SLGGame
{
	/// <summary>One daily goal of the guild: its progress against its last target, marked when a reward waits.</summary>
	public class GUIWndGuildDailyGoalsItem : _ATALBasicUISubWnd<GUIMonoGuildDailyGoalsItem>
	{
		public GUIWndGuildDailyGoalsItem(GUIMonoGuildDailyGoalsItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		public void SetData(GuildTask _task)
		{
			// The last entry of targets is the goal shown; a task with no targets gets 0.
			long target = _task.targets.Count > 0 ? _task.targets[_task.targets.Count - 1] : 0;
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("GuildTask_", _task.taskId)));
			ALUGUICommon.setLabelTxt(wnd.txtProgress, StringUtil.StringBuild(_task.progress, "/", target));
			if (null != wnd.sldProgress)
			{
				// The ratio is clamped to 0..1, so 150/100 fills the bar and 30/100 gives 0.3; a
				// target of 0 leaves the bar empty instead of dividing by zero.
				wnd.sldProgress.value = target > 0 ? UnityEngine.Mathf.Clamp01((float)_task.progress / target) : 0f;
			}
			// Marked when any reward state equals 1.
			ALUGUICommon.setGameObjEnable(wnd.goCanClaim, _task.rewardState.Contains(1));
		}
	}
}
