/*
 * One world map cell: normal, guild and enemy objects each paired with an Animation, a flag object
 * with its image, a grid object and a number label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoWorldMapGrid
    {
        public Animation aniEnemy;
        public Animation aniGuild;
        public Animation aniNormal;
        public GameObject goEnemy;
        public GameObject goFlag;
        public GameObject goGrid;
        public GameObject goGuild;
        public GameObject goNormal;
        public Image imgFlag;
        public Text txtNum;
    }
}
