using System;

namespace SLGGame
{
    /// <summary>
    /// One tile of a grand map block: its position, ground surface, the object on top and the
    /// area it belongs to.
    /// </summary>
    [Serializable]
    public class GroundMapRefObj
    {
        public int posX;
        public int posY;
        public int bottomRefObj;
        public short topObj;
        public int belong;
        public bool isPlace = true;
    }
}
