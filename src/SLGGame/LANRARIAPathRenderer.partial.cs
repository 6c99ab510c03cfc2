/*
 * Fields for drawing paths: a root object and its name, start and end colors and widths, and a
 * nested class's center, radius, color and angle step for a circle.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class LANRARIAPathRenderer
    {
        private GameObject _m_root;
        private string _m_rootName = "PathRoot";
        private Color _m_startColor;
        private Color _m_endColor;
        private float _m_fStartWidth;
        private float _m_fEndWidth;

        public partial class DrawCircle
        {
            public Vector3 center;
            public float radius = 1f;
            public Color color = Color.white;
            public float thetaScale = 0.01f;
            private float theta;
            private int size;
        }
    }
}
