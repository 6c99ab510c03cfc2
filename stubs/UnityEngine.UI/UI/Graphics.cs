// Stand-in for UnityEngine.UI's graphics: Graphic, Text, Image, RawImage, masks, Shadow/Outline (the engine is not rebuilt; see README).
using System;
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private Color _m_color = Color.white;
        private Material _m_material;

        public virtual Color color { get { return _m_color; } set { _m_color = value; } }
        public virtual bool raycastTarget { get; set; } = true;
        public virtual Material material { get { return _m_material != null ? _m_material : defaultMaterial; } set { _m_material = value; } }
        public virtual Material defaultMaterial { get { return null; } }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return UIFind.inParent<Canvas>(transform); } }
        public int depth { get { return transform.GetSiblingIndex(); } }

        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }

    public class Text : MaskableGraphic
    {
        private static readonly Regex _g_tags = new Regex("</?(b|i|color|size|material|quad)(=[^>]*)?>");
        private string _m_text = string.Empty;

        public virtual string text { get { return _m_text; } set { _m_text = value ?? string.Empty; } }
        public int fontSize { get; set; } = 14;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public float lineSpacing { get; set; } = 1f;
        public bool alignByGeometry { get; set; }

        public string shownText { get { return supportRichText ? _g_tags.Replace(_m_text, string.Empty) : _m_text; } }

        private static float charWidth(char _c, int _size) { return _c < 0x2E80 ? _size * 0.5f : _size; }

        public virtual float preferredWidth
        {
            get
            {
                float best = 0f;
                foreach (string line in shownText.Split('\n'))
                {
                    float w = 0f;
                    foreach (char c in line) w += charWidth(c, fontSize);
                    best = Math.Max(best, w);
                }
                return best;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                RectTransform rt = rectTransform;
                float width = rt == null ? 0f : rt.rect.width;
                int lines = 0;
                foreach (string line in shownText.Split('\n'))
                {
                    float w = 0f;
                    foreach (char c in line) w += charWidth(c, fontSize);
                    lines += width > 0f && w > width ? (int)Math.Ceiling(w / width) : 1;
                }
                return lines * fontSize * lineSpacing * 1.15f;
            }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }

        [NonSerialized] private Sprite _m_overrideSprite;
        private float _m_fillAmount = 1f;

        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return _m_overrideSprite != null ? _m_overrideSprite : sprite; } set { _m_overrideSprite = value; } }
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
        public bool fillCenter { get; set; } = true;
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get { return _m_fillAmount; } set { _m_fillAmount = Mathf.Clamp01(value); } }
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public override Texture mainTexture { get { Sprite s = overrideSprite; return s == null ? null : s.texture; } }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public override Texture mainTexture { get { return texture; } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Graphic graphic { get { return UIFind.get<Graphic>(this); } }
        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RectMask2D : UIBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        protected Graphic graphic { get { return UIFind.get<Graphic>(this); } }
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
        public bool useGraphicAlpha { get; set; } = true;
    }

    public class Outline : Shadow
    {
    }
}
