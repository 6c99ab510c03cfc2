using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// A world map object type (from the object, city and monster tables) as the map shows it.
    /// </summary>
    public class GroundMapObjectRef
    {
        public int id;
        public int sptMainId;
        public int sptSubId;
        public string name;
        public int occupy;
        public bool isPlace;
        public MapObjectElement mapObjectElement;
        public float offset_X;
        public float offset_Y;
        public EnumMapElement mapElement;
        public int level;
        public int relateId;
        public int gridID;

        /// <summary>The language text of an element, e.g. "MapObjectElement_Farmland".</summary>
        public static string GetObjectElementName(MapObjectElement _element)
        {
            return SLGLanguageSqlite.instance.getLanguage("MapObjectElement_" + _element);
        }
    }
}
