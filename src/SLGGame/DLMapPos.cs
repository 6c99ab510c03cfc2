using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A whole-number point of the map grid.
    /// </summary>
    public class DLMapPos
    {
        public int x;
        public int y;

        public DLMapPos(int _x, int _y)
        {
            x = _x;
            y = _y;
        }

        public DLMapPos(Vector2 _pos)
            : this(Mathf.RoundToInt(_pos.x), Mathf.RoundToInt(_pos.y))
        {
        }
    }
}
