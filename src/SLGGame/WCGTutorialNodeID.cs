/*
 * Names a place in the game by stage, UI scene and view, read from table strings and compared
 * field by field. readNode takes either a full "STAGE:SCENE:VIEW" triple or a lone view name, and
 * for a lone view it fills in the stage and scene that view usually has. The == operator, Equals
 * and GetHashCode all agree on the three fields, so equal nodes match in list lookups and as
 * dictionary keys.
 */
using System;

namespace SLGGame
{
    /// <summary>
    /// A place a tutorial can lead to: a stage, a UI scene and a view. Tables name it by view
    /// ("main_city", "team_edit") or in full ("MAIN:MAIN:WORLDMAP"); a node without stage matches
    /// its view in any stage.
    /// </summary>
    public class WCGTutorialNodeID
    {
        public SLGStageType eStageType;
        public SLGUISceneType eSceneType;
        public SLGUIViewType eViewType;

        public WCGTutorialNodeID(SLGStageType _stageType, SLGUISceneType _sceneType, SLGUIViewType _viewType)
        {
            eStageType = _stageType;
            eSceneType = _sceneType;
            eViewType = _viewType;
        }

        /// <summary>"main_city" or "MAINCITY" (a view; its usual stage and scene), or "STAGE:SCENE:VIEW".</summary>
        public static WCGTutorialNodeID readNode(string _str)
        {
            string str = null == _str ? string.Empty : _str.Trim();
            string[] parts = str.Split(':');
            if (parts.Length == 3)
            {
                // Each of the three parts is read on its own; a name that is no member of its enum
                // gives that enum's zero value rather than failing.
                return new WCGTutorialNodeID(_parse<SLGStageType>(parts[0]), _parse<SLGUISceneType>(parts[1]), _parse<SLGUIViewType>(parts[2]));
            }
            // Underscores are removed and case is ignored, so "main_city" reads as MAINCITY;
            // "team_edit" becomes "teamedit", which is mapped to TEAM by hand.
            string name = str.Replace("_", string.Empty);
            if (name.Equals("teamedit", StringComparison.OrdinalIgnoreCase))
            {
                name = "TEAM";
            }
            SLGUIViewType view = _parse<SLGUIViewType>(name);
            switch (view)
            {
                case SLGUIViewType.NONE:
                case SLGUIViewType.LOGIN:
                case SLGUIViewType.LOADING:
                    return new WCGTutorialNodeID(SLGStageType.NONE, SLGUISceneType.NONE, view);
                case SLGUIViewType.BATTLE:
                    return new WCGTutorialNodeID(SLGStageType.BATTLE, SLGUISceneType.BATTLE, view);
                case SLGUIViewType.TUTORIAL:
                    return new WCGTutorialNodeID(SLGStageType.TUTORIAL, SLGUISceneType.TUTORIAL, view);
                // Every view not listed above is placed in the MAIN stage and scene.
                default:
                    return new WCGTutorialNodeID(SLGStageType.MAIN, SLGUISceneType.MAIN, view);
            }
        }

        private static T _parse<T>(string _name) where T : struct
        {
            T value;
            return Enum.TryParse(_name.Trim(), true, out value) ? value : default(T);
        }

        public static bool operator ==(WCGTutorialNodeID _a, WCGTutorialNodeID _b)
        {
            if (ReferenceEquals(_a, _b))
            {
                return true;
            }
            if (ReferenceEquals(_a, null) || ReferenceEquals(_b, null))
            {
                return false;
            }
            return _a.eStageType == _b.eStageType && _a.eSceneType == _b.eSceneType && _a.eViewType == _b.eViewType;
        }

        public static bool operator !=(WCGTutorialNodeID _a, WCGTutorialNodeID _b)
        {
            return !(_a == _b);
        }

        public override bool Equals(object _obj)
        {
            // An argument that is not a node gives null, so the comparison is false.
            return this == _obj as WCGTutorialNodeID;
        }

        public override int GetHashCode()
        {
            // Example: stage 1, scene 2 and view 3 give 10203; equal nodes always give equal
            // hashes.
            return ((int)eStageType * 100 + (int)eSceneType) * 100 + (int)eViewType;
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}:{2}", eStageType, eSceneType, eViewType);
        }
    }
}
