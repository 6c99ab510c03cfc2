using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// DLMapPos back to a map coordinate vector.
    /// </summary>
    public static class DLMapPosExtension
    {
        public static Vector2 ToVector2(this DLMapPos _pos)
        {
            return new Vector2(_pos.x, _pos.y);
        }
    }
}
