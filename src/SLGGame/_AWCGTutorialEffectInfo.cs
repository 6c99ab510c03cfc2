using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// One tutorial effect as read from an effect string: its type and its parameters.
    /// </summary>
    public abstract class _AWCGTutorialEffectInfo
    {
        public abstract SLGTutorialEffectType effectType { get; }

        public List<string> ParamList = new List<string>();
    }
}
