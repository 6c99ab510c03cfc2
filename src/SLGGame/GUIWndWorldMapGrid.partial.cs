using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndWorldMapGrid
    {
        /// <summary>The flag colours: neutral, own guild, enemy, safe.</summary>
        private List<Color> _m_aColors;
        /// <summary>The flag shown (index into the colours).</summary>
        private int _m_vState;
        private bool _m_vShowGrid;
    }
}
