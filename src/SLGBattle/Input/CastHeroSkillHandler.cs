namespace SLGBattle.Input
{
    /// <summary>
    /// 放英雄技能句柄
    /// </summary>
    public delegate void CastHeroSkillHandler( uint _actorInstanceId );
}
