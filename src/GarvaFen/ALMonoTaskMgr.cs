using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// Runs tasks from its own object's Update: a plain task on the next pass, a next-frame task in the
	/// following frame (a task re-adding itself runs once a frame), and a delayed task once its delay has
	/// passed in real time (unscaled, so delays run on while Time.timeScale is 0). Tasks may be added from
	/// any thread; they run on the main thread.
	/// </summary>
	public class ALMonoTaskMgr : MonoBehaviour
	{
		private static ALMonoTaskMgr _g_instance;
		private static readonly object _g_lock = new object();

		private struct _DelayTask
		{
			public _IALBaseMonoTask task;
			public float dueTime;
		}

		private List<_IALBaseMonoTask> _m_lMonoTaskList = new List<_IALBaseMonoTask>();
		private List<KeyValuePair<_IALBaseMonoTask, int>> _m_lNextFrameTaskList = new List<KeyValuePair<_IALBaseMonoTask, int>>();
		private List<_DelayTask> _m_lDelayTaskList = new List<_DelayTask>();
		private List<_IALBaseMonoTask> _m_lDealList = new List<_IALBaseMonoTask>();
		private int _m_iFrame;

		public static ALMonoTaskMgr instance
		{
			get
			{
				if (null == _g_instance)
				{
					lock (_g_lock)
					{
						if (null == _g_instance)
						{
							GameObject go = new GameObject("ALMonoTaskMgr");
							DontDestroyOnLoad(go);
							_g_instance = go.AddComponent<ALMonoTaskMgr>();
						}
					}
				}
				return _g_instance;
			}
		}

		public void addMonoTask(_IALBaseMonoTask _task)
		{
			if (null == _task)
			{
				return;
			}
			lock (_g_lock)
			{
				_m_lMonoTaskList.Add(_task);
			}
		}

		/// <summary>
		/// Runs the task once _delayTime seconds of real time have passed.
		/// </summary>
		public void addMonoTask(_IALBaseMonoTask _task, float _delayTime)
		{
			addLaterMonoTask(_task, _delayTime);
		}

		public void addLaterMonoTask(_IALBaseMonoTask _task, float _delayTime)
		{
			if (null == _task)
			{
				return;
			}
			lock (_g_lock)
			{
				_DelayTask delayTask = new _DelayTask();
				delayTask.task = _task;
				delayTask.dueTime = Time.realtimeSinceStartup + (_delayTime > 0 ? _delayTime : 0);
				_m_lDelayTaskList.Add(delayTask);
			}
		}

		public void addNextFrameTask(_IALBaseMonoTask _task)
		{
			if (null == _task)
			{
				return;
			}
			lock (_g_lock)
			{
				_m_lNextFrameTaskList.Add(new KeyValuePair<_IALBaseMonoTask, int>(_task, _m_iFrame));
			}
		}

		private void Update()
		{
			lock (_g_lock)
			{
				++_m_iFrame;
				float now = Time.realtimeSinceStartup;
				_m_lDealList.Clear();
				for (int i = 0; i < _m_lDelayTaskList.Count; )
				{
					if (_m_lDelayTaskList[i].dueTime <= now)
					{
						_m_lDealList.Add(_m_lDelayTaskList[i].task);
						_m_lDelayTaskList.RemoveAt(i);
					}
					else
					{
						++i;
					}
				}
				for (int i = 0; i < _m_lNextFrameTaskList.Count; )
				{
					if (_m_lNextFrameTaskList[i].Value < _m_iFrame)
					{
						_m_lDealList.Add(_m_lNextFrameTaskList[i].Key);
						_m_lNextFrameTaskList.RemoveAt(i);
					}
					else
					{
						++i;
					}
				}
			}
			_deal(_m_lDealList);
			// Plain tasks added while these run (also by plain tasks) run in this same pass.
			while (true)
			{
				lock (_g_lock)
				{
					if (_m_lMonoTaskList.Count == 0)
					{
						break;
					}
					_m_lDealList.Clear();
					_m_lDealList.AddRange(_m_lMonoTaskList);
					_m_lMonoTaskList.Clear();
				}
				_deal(_m_lDealList);
			}
		}

		private void _deal(List<_IALBaseMonoTask> _list)
		{
			for (int i = 0; i < _list.Count; i++)
			{
				try
				{
					_list[i].deal();
				}
				catch (Exception e)
				{
					Debug.LogError(e.ToString());
				}
			}
			_list.Clear();
		}
	}
}
