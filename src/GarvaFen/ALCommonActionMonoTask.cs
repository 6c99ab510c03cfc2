using System;

namespace GarvaFen
{
	/// <summary>
	/// A task that runs one action.
	/// </summary>
	public class ALCommonActionMonoTask : _IALBaseMonoTask
	{
		private Action _m_dAction;

		public ALCommonActionMonoTask(Action _action)
		{
			_m_dAction = _action;
		}

		public void deal()
		{
			if (null != _m_dAction)
			{
				_m_dAction();
			}
		}
	}
}
