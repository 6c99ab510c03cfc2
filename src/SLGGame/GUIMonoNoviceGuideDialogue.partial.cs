/*
 * Adds continue and skip objects and two mirrored speaker groups, self and other, each with a name
 * text, a dialogue text and a raw image of the hero.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoNoviceGuideDialogue
    {
        public GameObject btnContinue;
        public GameObject btnSkip;
        public GameObject goMySelf;
        public Text txtMySelfName;
        public Text txtMySelfDialogue;
        public RawImage rawImgMySelfHero;
        public GameObject goOther;
        public Text txtOtherName;
        public Text txtOtherDialogue;
        public RawImage rawImgOtherHero;
    }
}
