/*
 * Window component deriving from _AALBasicUIWndMono that declares only an empty constructor.
 */
using GarvaFen;


namespace SLGGame
{
    public class GUIMonoGarrisonListItem : _AALBasicUIWndMono
    {
        public GUIMonoGarrisonListItem()
        {
        }
    }
}
