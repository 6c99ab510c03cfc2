/*
 * Bindings for the resource bar: one button object and one text for each of gold, diamond, wood,
 * stone, iron and grain, plus an animation for the bar.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GuiMonoResources
    {
        public GameObject goldBtn;
        public GameObject diamondBtn;
        public GameObject woodBtn;
        public GameObject stoneBtn;
        public GameObject ironBtn;
        public GameObject grainBtn;
        public Text goldTxt;
        public Text diamondTxt;
        public Text woodTxt;
        public Text stoneTxt;
        public Text ironTxt;
        public Text grainTxt;
        /// <summary>
        /// Only the four gathered resources have sliders; gold and diamond have none.
        /// </summary>
        public Slider sliderWood;
        public Slider sliderStone;
        public Slider sliderIron;
        public Slider sliderGrain;
        public Animation aniWnd;
    }
}
