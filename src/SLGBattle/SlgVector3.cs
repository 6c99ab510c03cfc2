/*
 * A mutable value type of three float coordinates, set through the constructor or the public
 * fields.
 */
namespace SLGBattle
{
    public struct SlgVector3
    {
        public float x;
        public float y;
        public float z;

        public SlgVector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }
    }
}
