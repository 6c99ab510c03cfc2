using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// A stage of the game after login, with its stage type and whether tutorials are checked in it.
	/// </summary>
	public abstract class _NORRADORBasicGameStage : _AALBasicGameStage
	{
		/// <summary>
		/// The current stage's type, NONE when the current stage is not a game stage.
		/// </summary>
		public static SLGStageType curWCGGameStageType
		{
			get
			{
				_NORRADORBasicGameStage stage = ALGameStageCore.instance.curGameStage as _NORRADORBasicGameStage;
				return null == stage ? SLGStageType.NONE : stage.stageType;
			}
		}

		public abstract SLGStageType stageType { get; }

		public virtual bool needCheckTutorial
		{
			get { return false; }
		}
	}
}
