using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndWorldMapGrid
    {
        private List<Color> _m_aColors;
        private int _m_vState;
        private bool _m_vShowGrid;
    }
}
