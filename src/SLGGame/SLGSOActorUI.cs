using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The actor UI prefabs' bundle names: one bundle a main id, one object a main and sub id.
    /// </summary>
    public class SLGSOActorUI : ScriptableObject
    {
        public static string GetAssetPath(int _mainId)
        {
            return "actorui/actorui_" + _mainId + ".unity3d";
        }

        public static string GetObjName(int _mainId, int _subId)
        {
            return "ActorUI_" + _mainId + "_" + _subId;
        }
    }
}
