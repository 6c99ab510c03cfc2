namespace GarvaFen
{
	/// <summary>
	/// Holds the current game stage; entering a stage quits the one before.
	/// </summary>
	public class ALGameStageCore
	{
		private static ALGameStageCore _g_instance = new ALGameStageCore();

		private _AALBasicGameStage _m_curGameStage;

		public static ALGameStageCore instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new ALGameStageCore();
				}
				return _g_instance;
			}
		}

		public _AALBasicGameStage curGameStage
		{
			get { return _m_curGameStage; }
		}

		internal void _enterStage(_AALBasicGameStage _stage)
		{
			_AALBasicGameStage old = _m_curGameStage;
			_m_curGameStage = _stage;
			if (null != old && !ReferenceEquals(old, _stage))
			{
				old._quitStage();
			}
		}
	}
}
