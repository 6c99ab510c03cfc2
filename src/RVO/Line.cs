/*
 * Line stored as a Vector2 direction plus a Vector2 point.
 */
namespace RVO
{
    public struct Line
    {
        public Vector2 direction;
        public Vector2 point;
    }
}
