/*
 * State of a guide dialogue window: the lines left to show, the line on screen, the dialogue id
 * and the close callback, and for each line its position type, card id and text.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndNoviceGuideDialogue
    {
        /// <summary>The lines still to show.</summary>
        private List<Talk> talkList;
        private Talk currentTalk;
        private int guideDialogueId;
        /// <summary>Runs when the window closes.</summary>
        private Action callback;

        public partial class Talk
        {
            public DialogueShowPosType showPosType;
            public int cardId;
            public string content;
        }
    }
}
