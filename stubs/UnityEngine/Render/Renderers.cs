// Stand-in for UnityEngine's renderers: plain holders of their values, nothing is drawn (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] _m_materials = new Material[0];

        public int sortingOrder { get; set; }

        /// <summary>
        /// Unity hands a renderer its own copy of the material on first read; here this reads and
        /// writes the shared slot, so changes reach every renderer holding that material.
        /// </summary>
        public Material material
        {
            get
            {
                if (_m_materials.Length == 0 || _m_materials[0] == null) material = new Material((Shader)null);
                return _m_materials[0];
            }
            set { if (_m_materials.Length == 0) _m_materials = new Material[1]; _m_materials[0] = value; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])_m_materials.Clone(); }
            set { _m_materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material[] materials
        {
            get { return sharedMaterials; }
            set { sharedMaterials = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] _m_positions = new Vector3[2];

        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;

        public int positionCount
        {
            get { return _m_positions.Length; }
            set { System.Array.Resize(ref _m_positions, Mathf.Max(0, value)); }
        }

        public void SetPosition(int _index, Vector3 _position)
        {
            _m_positions[_index] = _position;
        }
    }

    public class TrailRenderer : Renderer
    {
        public void Clear()
        {
        }
    }
}
