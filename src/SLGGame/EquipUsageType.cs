namespace SLGGame
{
public enum EquipUsageType : int
{
    /// <summary>
    /// None is zero, and the explicit int base lets this be stored as a plain number.
    /// </summary>
    None,//无
    HeroEquip,//英雄装备界面
    ArtifactForge,//神器锻造
    ArtifactUpgrade,//神器升级
}
}
