namespace SLGBattle
{
    /// <summary>
    /// Value type: assignment copies it, so changing a copy leaves the original.
    /// </summary>
    public struct IntVector2
    {
        public int x;
        public int y;

        public IntVector2(int _x, int _y)
        {
            x = _x;
            y = _y;
        }
    }
}
