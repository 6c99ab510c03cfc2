/*
 * RealSimulateType values in declared order: None 0, Monster 1, Resource 2.
 */
namespace SLGGame
{
	public enum RealSimulateType
    {
        None = 0,

        // 真实行军-作战
        Monster,

        // 真实行军-采集
        Resource,
    };
    
}
