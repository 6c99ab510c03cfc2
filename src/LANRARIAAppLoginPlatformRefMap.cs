/*
 * Login table rows are kept in a dictionary keyed by each row's _refId, which is its login type,
 * so one lookup finds a row.
 */
using System.Collections.Generic;

/// <summary>
/// The login table's rows by login type.
/// </summary>
public class LANRARIAAppLoginPlatformRefMap
{
    private Dictionary<long, LANRARIAAppLoginPlatformRefObj> _m_dRefDic = new Dictionary<long, LANRARIAAppLoginPlatformRefObj>();

    public void setRefList(List<LANRARIAAppLoginPlatformRefObj> _refList)
    {
        // Each call replaces all rows, and a null list leaves the map empty.
        _m_dRefDic.Clear();
        if (null == _refList)
        {
            return;
        }
        for (int i = 0; i < _refList.Count; i++)
        {
            if (null != _refList[i])
            {
                // Null rows are skipped, and a later row with the same login type overwrites an
                // earlier one.
                _m_dRefDic[_refList[i]._refId] = _refList[i];
            }
        }
    }

    public LANRARIAAppLoginPlatformRefObj getRef(long _loginType)
    {
        LANRARIAAppLoginPlatformRefObj refObj;
        // An unknown login type gives null instead of throwing.
        return _m_dRefDic.TryGetValue(_loginType, out refObj) ? refObj : null;
    }
}
