using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The ids of a map terrain asset.
    /// </summary>
    public class MapTerrainIndex : ALResIndex
    {
    }
}
