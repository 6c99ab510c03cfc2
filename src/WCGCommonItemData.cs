using System.Collections.Generic;

/// <summary>
/// An item and its count. A list is written "id,num;id,num" (e.g. a PHP good's rewardList).
/// </summary>
public class WCGCommonItemData
{
	public long uniform_id;
	public long num;

	public WCGCommonItemData(long _uniformId, long _num)
	{
		uniform_id = _uniformId;
		num = _num;
	}

	/// <summary>
	/// Empty text gives an empty list; a malformed entry throws.
	/// </summary>
	public static List<WCGCommonItemData> getItemDataList(string _str)
	{
		List<WCGCommonItemData> list = new List<WCGCommonItemData>();
		if (string.IsNullOrEmpty(_str))
		{
			return list;
		}
		foreach (string item in _str.Split(';', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries))
		{
			string[] pair = item.Split(',');
			list.Add(new WCGCommonItemData(long.Parse(pair[0]), long.Parse(pair[1])));
		}
		return list;
	}
}
