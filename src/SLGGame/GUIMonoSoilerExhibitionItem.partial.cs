/*
 * Pairs troop ids with a sprite model and material through an inspector list, and keeps private
 * state for the current index, troop id, model, sprite animation and sprite renderer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoSoilerExhibitionItem
    {
        /// <summary>A troop's sprite model and the material it is drawn with.</summary>
        [Serializable]
        public class SoilderModelInfo
        {
            public int SoilderID;
            public WCGSOModel SoilderModel;
            public Material SoilderMaterial;
        }

        public List<SoilderModelInfo> SoilderModelList;
        private int _m_Index;
        private int _m_SoilderID;
        private WCGSOModel _curModel;
        private WCGSpriteAnim _actorAnim;
        private SpriteRenderer _spriteRenderer;
    }
}
