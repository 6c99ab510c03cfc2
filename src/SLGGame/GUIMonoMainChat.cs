using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// The chat strip of the main window.
    /// </summary>
    public class GUIMonoMainChat : _AALBasicUIWndMono
    {
        public Button btnChat;
        public List<Text> txtChatList;
    }
}
