using System;

namespace GarvaFen
{
	/// <summary>
	/// Counts finished steps of a job: the done delegate runs once, when the count reaches the total.
	/// </summary>
	public class ALStepCounter
	{
		private int _m_iTotalStepCount;
		private int _m_iDoneStepCount;
		private Action _m_dAllDoneDelegate;

		public int totalStepCount
		{
			get { return _m_iTotalStepCount; }
		}

		public int doneStepCount
		{
			get { return _m_iDoneStepCount; }
		}

		/// <summary>
		/// Zeroes the total and the finished steps; the done delegate stays.
		/// </summary>
		public void resetStepInfo()
		{
			_m_iTotalStepCount = 0;
			_m_iDoneStepCount = 0;
		}

		/// <summary>
		/// Zeroes the counts and drops the done delegate.
		/// </summary>
		public void resetAll()
		{
			resetStepInfo();
			_m_dAllDoneDelegate = null;
		}

		public void chgTotalStepCount(int _totalStepCount)
		{
			_m_iTotalStepCount = _totalStepCount;
		}

		/// <summary>
		/// Sets the delegate that runs when all steps are done (replacing the one before).
		/// </summary>
		public void regAllDoneDelegate(Action _delegate)
		{
			_m_dAllDoneDelegate = _delegate;
		}

		public void addDoneStepCount()
		{
			++_m_iDoneStepCount;
			if (_m_iDoneStepCount == _m_iTotalStepCount && null != _m_dAllDoneDelegate)
			{
				_m_dAllDoneDelegate();
			}
		}
	}
}
