namespace GarvaFen
{
	/// <summary>
	/// Keeps only the last resource object created into it; adding another releases the one before.
	/// </summary>
	public class ALResObjSingleContainer : _AALResObjContainer
	{
		private _IALResObj _m_resObj;

		public override void addResObj(_IALResObj _resObj)
		{
			if (ReferenceEquals(_m_resObj, _resObj))
			{
				return;
			}
			discard();
			_m_resObj = _resObj;
		}

		public override void discard()
		{
			_IALResObj old = _m_resObj;
			_m_resObj = null;
			if (null != old)
			{
				old.discard();
			}
		}
	}
}
