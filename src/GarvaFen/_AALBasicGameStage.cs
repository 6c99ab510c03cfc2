using System;
using System.Collections.Generic;

namespace GarvaFen
{
	/// <summary>
	/// A game stage (login, main city, a battle). enterStage makes it current, quitting the one before, and
	/// runs _onEnterStage; the stage calls setStageInited when its content is ready, which runs the init
	/// delegates (one registered after that runs at once).
	/// </summary>
	public abstract class _AALBasicGameStage
	{
		private bool _m_bIsEntered;
		private bool _m_bIsInited;
		private List<Action> _m_lInitDelegateList = new List<Action>();

		public bool isEntered
		{
			get { return _m_bIsEntered; }
		}

		public bool isInited
		{
			get { return _m_bIsInited; }
		}

		public void enterStage()
		{
			if (_m_bIsEntered)
			{
				_quitStage();
			}
			ALGameStageCore.instance._enterStage(this);
			_m_bIsEntered = true;
			_m_bIsInited = false;
			_onEnterStage();
		}

		internal void _quitStage()
		{
			if (!_m_bIsEntered)
			{
				return;
			}
			_m_bIsEntered = false;
			_m_bIsInited = false;
			_m_lInitDelegateList.Clear();
			_onQuitStage();
		}

		public void regInitDelegate(Action _delegate)
		{
			if (null == _delegate)
			{
				return;
			}
			if (_m_bIsInited)
			{
				_delegate();
				return;
			}
			_m_lInitDelegateList.Add(_delegate);
		}

		protected void setStageInited()
		{
			_m_bIsInited = true;
			List<Action> list = _m_lInitDelegateList;
			_m_lInitDelegateList = new List<Action>();
			for (int i = 0; i < list.Count; i++)
			{
				list[i]();
			}
		}

		protected abstract void _onEnterStage();
		protected abstract void _onQuitStage();
	}
}
