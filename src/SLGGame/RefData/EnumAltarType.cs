/*
 * Altar tiers as sbyte tags, with None as the zero default.
 */
namespace SLGGame.RefData
{
    public enum EnumAltarType : sbyte
    {
        None = 0,
        //初级祭坛
        Normal = 1,
        //高级祭坛
        Senior = 2,
    }

}
