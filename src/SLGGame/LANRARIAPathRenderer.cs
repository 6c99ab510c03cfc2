/*
 * Draws debug paths in world space under a single root GameObject. Each segment is a child object
 * with a two-point LineRenderer that fades from green to red and narrows from width 1 to 0.1.
 * Circles are child objects that carry a DrawCircle component. clear destroys the root and
 * everything under it at once.
 */
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public partial class LANRARIAPathRenderer : MonoBehaviour
    {
        /// <summary>
        /// The colours and widths are set in Start, so segments added before Start runs take the
        /// field values that were in place earlier.
        /// </summary>
        protected void Start()
        {
            _m_startColor = Color.green;
            _m_endColor = Color.red;
            _m_fStartWidth = 1.0f;
            _m_fEndWidth = 0.1f;
        }

        public void clear()
        {
            // Destroying the root removes every segment and circle beneath it in one call.
            DestroyImmediate(_m_root);
        }

        private void createRoot()
        {
            _m_root = new GameObject(_m_rootName);
        }

        private GameObject AddSegment(Vector3 start, Vector3 end)
        {
            GameObject newObj = new GameObject();
            // Requires createRoot to have run first, because each segment is parented to _m_root.
            newObj.transform.SetParent(_m_root.transform);
            LineRenderer lineRender = newObj.AddComponent<LineRenderer>();
            lineRender.startColor = _m_startColor;
            lineRender.endColor = _m_endColor;
            lineRender.startWidth = _m_fStartWidth;
            lineRender.endWidth = _m_fEndWidth;
            lineRender.positionCount = 2;
            lineRender.SetPosition(0, start);
            lineRender.SetPosition(1, end);

            return newObj;
        }

        /// <summary>
        /// The circle draws itself when its own Start runs, from the center and radius set here.
        /// </summary>
        private void AddCircle(GameObject parent, Vector3 center, float radius)
        {
            GameObject circleObj = new GameObject("Circle");
            circleObj.transform.parent = parent.transform;
            DrawCircle drawCircle = circleObj.AddComponent<DrawCircle>();
            drawCircle.center = center;
            drawCircle.radius = radius;
        }

        public partial class DrawCircle : MonoBehaviour
        {
            private void Start()
            {
                theta = 0;
                // Uses one more point than there are steps, so the last point repeats the first
                // and closes the loop. For example, with thetaScale 0.25, size is 5 and the points
                // lie at angles π/2, π, 3π/2, 2π and 5π/2.
                size = (int)((1f / thetaScale) + 1f);
                var lineRenderer = gameObject.AddComponent<LineRenderer>();
                lineRenderer.positionCount = size;
                Color c1 = color;
                lineRenderer.endColor = c1;
                lineRenderer.startColor = c1;

                for (int i = 0; i < size; i++)
                {
                    theta += (2.0f * Mathf.PI * thetaScale);
                    float x = radius * Mathf.Cos(theta);
                    float z = radius * Mathf.Sin(theta);
                    // Lays the circle flat in the XZ plane at the center's height.
                    lineRenderer.SetPosition(i, new Vector3(center.x + x, center.y, center.z + z));
                }
            }
        }
    }
}
