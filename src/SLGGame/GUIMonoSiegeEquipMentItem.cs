/*
 * Grid item built on _TALUGUIMonoGridItem that declares only an empty constructor.
 */
using GarvaFen;


namespace SLGGame
{
    public class GUIMonoSiegeEquipMentItem : _TALUGUIMonoGridItem
    {
        public GUIMonoSiegeEquipMentItem()
        {
        }
    }
}
