using TrueSync;

/// <summary>
/// A closed range of whole numbers read from two strings.
/// </summary>
public class WCGIntRange
{
    private int _m_iMin;
    private int _m_iMax;

    public WCGIntRange(string _min, string _max)
    {
        _m_iMin = int.Parse(_min.Trim());
        _m_iMax = int.Parse(_max.Trim());
    }

    public bool inRange(FP _value)
    {
        return _value >= _m_iMin && _value <= _m_iMax;
    }
}
