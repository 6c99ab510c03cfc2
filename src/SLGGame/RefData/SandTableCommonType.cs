/*
 * Two sbyte enums tag sand-table actors by kind (0 to 6) and by camp (0 to 3), with None as zero.
 */
using UnityEngine;
namespace SLGGame.RefData
{
    public enum EnumActorType : sbyte
    {
        None = 0,
        NORMAL = 1,
        HERO = 2,
        APPARATUS = 3,
        TOWER = 4,
        BUILDING = 5,
        BUILDINGSPLIT = 6,
    }

    public enum EnumActorCampType : sbyte
    {
        None = 0,
        Myth = 1,
        Fantasy = 2,
        History = 3,
    }
}
