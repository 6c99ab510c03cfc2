using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The ids of a bubble effect asset.
    /// </summary>
    public class ResourcesBubbleIndex : ALResIndex
    {
    }
}
