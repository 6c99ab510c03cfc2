namespace SLGBattle.Input
{
    /// <summary>
    /// 放玩法技能句柄
    /// </summary>
    public delegate void CastPlaySkillHandler( Comp _comp, PlayerSkillInfo _skillInfo );
}
