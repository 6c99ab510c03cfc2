/*
 * Agent groups, none being 0 and the attack and defence kinds numbered 1 to 4.
 */
namespace RVO
{
    public enum AgentMask
    {
        none = 0,
        atkHero  = 1,       // 001
        atkSoldier = 2,     // 010 
        defHero = 3,

        defSoldier = 4,     // 100
    }
}
