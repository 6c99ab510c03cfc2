using System.Collections.Generic;

namespace GarvaFen
{
	/// <summary>
	/// Keeps every resource object created into it; discard releases them all.
	/// </summary>
	public class ALResObjListContainer : _AALResObjContainer
	{
		private List<_IALResObj> _m_lResObjList = new List<_IALResObj>();

		public override void addResObj(_IALResObj _resObj)
		{
			if (null != _resObj)
			{
				_m_lResObjList.Add(_resObj);
			}
		}

		public override void discard()
		{
			List<_IALResObj> list = _m_lResObjList;
			_m_lResObjList = new List<_IALResObj>();
			for (int i = 0; i < list.Count; i++)
			{
				list[i].discard();
			}
		}
	}
}
