// Stand-in for UnityEngine.Canvas and CanvasGroup (the engine is not rebuilt; see README). Kept here while the core has none.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        [System.NonSerialized] private Camera _m_worldCamera;
        public Camera worldCamera { get { return _m_worldCamera; } set { _m_worldCamera = value; } }
    }

    public sealed class CanvasGroup : Behaviour
    {
        private float _m_alpha = 1f;
        public float alpha { get { return _m_alpha; } set { _m_alpha = Mathf.Clamp01(value); } }
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
}
