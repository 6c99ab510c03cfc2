using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A cell of the world map: whole x and y, as the map data and the map requests take them.
    /// </summary>
    public struct DLMapPos
    {
        public int x;
        public int y;

        public DLMapPos(Vector2 _pos)
        {
            x = (int)_pos.x;
            y = (int)_pos.y;
        }

        public Vector2 ToVector2()
        {
            return new Vector2(x, y);
        }
    }
}
