using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The mini map's geometry: the whole world map drawn as a diamond on the mini map image, its
    /// zoom, and a tap on it picking a tile.
    /// </summary>
    public class MiniWorldMapMgr : Singleton<MiniWorldMapMgr>
    {
        private const float TileW = 0.5f;
        private const float TileH = 0.25f;

        public float miniMapScale = 1f;

        public bool IsEnter { get; private set; }

        public void OnEnter()
        {
            IsEnter = true;
        }

        public void OnQuit()
        {
            IsEnter = false;
        }

        public void OnDiscard()
        {
            IsEnter = false;
            miniMapScale = 1f;
        }

        public void SetScale(float _scale)
        {
            miniMapScale = _scale;
        }

        /// <summary>A tile's position on the (unscaled) mini map image, the map centre at 0.</summary>
        public Vector2 GetRealUIPos(Vector2 _coordinate)
        {
            Vector2 c = _coordinate - new Vector2(DmConstant.MapWidth / 2f, DmConstant.MapHeight / 2f);
            return new Vector2((c.x + c.y) * TileW, (c.y - c.x) * TileH);
        }

        /// <summary>The tile under a point of the (unscaled) mini map image.</summary>
        public Vector2 GetCoordinate(Vector2 _uiPos)
        {
            float u = _uiPos.x / TileW;
            float v = _uiPos.y / TileH;
            Vector2 c = new Vector2((u - v) / 2f, (u + v) / 2f) + new Vector2(DmConstant.MapWidth / 2f, DmConstant.MapHeight / 2f);
            return new Vector2(Mathf.Clamp(Mathf.Round(c.x), 0, DmConstant.MapWidth - 1), Mathf.Clamp(Mathf.Round(c.y), 0, DmConstant.MapHeight - 1));
        }

        /// <summary>The map's corners on the image: left, bottom, right, top.</summary>
        public List<Vector2> GetFourPoint()
        {
            List<Vector2> list = new List<Vector2>();
            list.Add(GetRealUIPos(new Vector2(0, 0)));
            list.Add(GetRealUIPos(new Vector2(DmConstant.MapWidth - 1, 0)));
            list.Add(GetRealUIPos(new Vector2(DmConstant.MapWidth - 1, DmConstant.MapHeight - 1)));
            list.Add(GetRealUIPos(new Vector2(0, DmConstant.MapHeight - 1)));
            return list;
        }

        /// <summary>The tile tapped on the mini map becomes its selected point.</summary>
        public void OnClick()
        {
            GUIWndMiniMap wnd = SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance;
            if (!IsEnter || null == wnd.wnd || null == wnd.wnd.miniMapImg)
            {
                return;
            }
            Vector2 local;
            RectTransform rect = wnd.wnd.miniMapImg.transform as RectTransform;
            if (null == rect || !RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, Singleton<WorldMapCameraControl>.instance.LastTouchPos, Singleton<WCGGame>.instance.mainCamera.uiCamera, out local))
            {
                return;
            }
            Vector2 coordinate = GetCoordinate(local);
            wnd.RefreshMapCoordinate(coordinate);
            int belong = Singleton<WorldMapMgr>.instance.GetGroundMapBelong(coordinate);
            if (belong > 0)
            {
                wnd.RefreshMapBelong(belong);
            }
        }
    }
}
