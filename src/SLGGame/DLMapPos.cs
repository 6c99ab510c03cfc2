using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A world map tile position in whole tiles, as the server takes it.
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

        public DLMapPos(Vector2 _pos) : this((int)_pos.x, (int)_pos.y)
        {
        }

        public Vector2 ToVector2()
        {
            return new Vector2(x, y);
        }
    }
}
