// Stand-in for UnityEngine.UI's graphics: Graphic, Text, Image, RawImage (the engine is not rebuilt; see README).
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
        public virtual Material material { get { return _m_material != null ? _m_material : defaultMaterial; } set { _m_material = value; } }
        public virtual Material defaultMaterial { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        private static readonly Regex _g_tags = new Regex("</?(b|i|color|size|material|quad)(=[^>]*)?>");
        private string _m_text = string.Empty;

        public virtual string text { get { return _m_text; } set { _m_text = value ?? string.Empty; } }
        public int fontSize { get; set; } = 14;
        public bool supportRichText { get; set; } = true;
        public float lineSpacing { get; set; } = 1f;

        public string shownText { get { return supportRichText ? _g_tags.Replace(_m_text, string.Empty) : _m_text; } }

        private static float charWidth(char _c, int _size) { return _c < 0x2E80 ? _size * 0.5f : _size; }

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
        private float _m_fillAmount = 1f;

        public Sprite sprite { get; set; }
        public float fillAmount { get { return _m_fillAmount; } set { _m_fillAmount = Mathf.Clamp01(value); } }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }
}
