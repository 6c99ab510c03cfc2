// Stand-in for UnityEngine's renderers: plain holders of their values, nothing is drawn (the engine is not rebuilt; see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] _m_materials = new Material[0];
        bool _m_enabled = true;

        public bool enabled { get { return _m_enabled; } set { _m_enabled = value; } }
        public bool isVisible { get { return _m_enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool receiveShadows { get; set; } = true;
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial
        {
            get { return _m_materials.Length > 0 ? _m_materials[0] : null; }
            set { if (_m_materials.Length == 0) _m_materials = new Material[1]; _m_materials[0] = value; }
        }

        public Material material
        {
            get
            {
                if (_m_materials.Length == 0 || _m_materials[0] == null) sharedMaterial = new Material((Shader)null);
                return _m_materials[0];
            }
            set { sharedMaterial = value; }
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

        public void GetSharedMaterials(List<Material> _m)
        {
            _m.Clear();
            _m.AddRange(_m_materials);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] _m_positions = new Vector3[2];

        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public int numCapVertices { get; set; }
        public int numCornerVertices { get; set; }

        public int positionCount
        {
            get { return _m_positions.Length; }
            set { System.Array.Resize(ref _m_positions, Mathf.Max(0, value)); }
        }

        public void SetPosition(int _index, Vector3 _position)
        {
            _m_positions[_index] = _position;
        }

        public Vector3 GetPosition(int _index)
        {
            return _m_positions[_index];
        }

        public void SetPositions(Vector3[] _positions)
        {
            for (int i = 0; i < _positions.Length && i < _m_positions.Length; i++) _m_positions[i] = _positions[i];
        }

        public int GetPositions(Vector3[] _positions)
        {
            int n = Mathf.Min(_positions.Length, _m_positions.Length);
            System.Array.Copy(_m_positions, _positions, n);
            return n;
        }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public bool emitting { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;

        public void Clear()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            triangles = new int[0];
            uv = new Vector2[0];
            colors = new Color[0];
        }
    }
}
