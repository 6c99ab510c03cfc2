// The first scene's objects, as the engine's scene file would hold them: the main camera with the game's
// start (WCGMainCameraMono) with its game setting's debug overlay prefab (LANRARIADebug with its cheat and debug
// panels), the UI and exhibition cameras, the canvas, the Lua main object, the push SDK's callback object, LoginMono
// and the battle scene's controller (BattleControllerMono).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class FirstScene
    {
        /// <summary>
        /// Builds in dependency order: the cameras and canvas exist before the start component is
        /// handed them, and the debug prefab and LuaMain exist before the fields that take them;
        /// the main camera object is returned.
        /// </summary>
        public static GameObject build(Assembly _game)
        {
            GameObject uiCamera = new GameObject("UICamera", typeof(Camera));
            GameObject canvas = new GameObject("Canvas", typeof(Canvas), typeof(CanvasScaler));
            canvas.transform.SetParent(uiCamera.transform, false);
            GameObject tutorialCamera = new GameObject("TutorialExhibitionCamera", typeof(Camera));
            GameObject heroCamera = new GameObject("HeroExhibitionCamera", typeof(Camera));
            // Both exhibition cameras get the same HeroExhibitionCamera type.
            add(tutorialCamera, _game, "SLGGame.HeroExhibitionCamera");
            add(heroCamera, _game, "SLGGame.HeroExhibitionCamera");
            GameObject main = new GameObject("Main Camera", typeof(Camera));
            main.tag = "MainCamera";
            // start is null if the type is missing; the set calls then do nothing and the setting
            // lookup below is skipped.
            Component start = add(main, _game, "SLGGame.WCGMainCameraMono");
            set(start, "uiCamera", uiCamera.GetComponent<Camera>());
            set(start, "canvasScaler", canvas.GetComponent<CanvasScaler>());
            set(start, "fullCanvas", canvas.GetComponent<Canvas>());
            set(start, "tutorialExhibitionCamera", tutorialCamera);
            set(start, "heroExhibitionCamera", heroCamera);
            GameObject debug = Engine.NewPrefab("LANRARIADebug");
            add(debug, _game, "SLGGame.LANRARIADebug");
            add(debug, _game, "SLGGame.DebugCheat");
            add(debug, _game, "SLGGame.DebugPart");
            add(new GameObject("JPushMono"), _game, "SLGGame.JPushMono");
            // Plain GetField finds only a public field; a missing field or a null setting value
            // leaves the debug prefab unassigned.
            FieldInfo setting = start == null ? null : start.GetType().GetField("wcgGameSetting");
            if (setting != null) set(setting.GetValue(start), "debug", debug);
            GameObject luaMain = new GameObject("LuaMain");
            add(luaMain, _game, "SLGGame.LuaMainMono");
            // luaMain and mainCamera are given GameObjects; set converts each one to the matching
            // component when the field is not a GameObject.
            Component login = add(new GameObject("LoginMono"), _game, "LoginMono");
            set(login, "luaMain", luaMain);
            set(login, "mainCamera", main);
            add(new GameObject("BattleController"), _game, "SLGGame.BattleControllerMono");
            return main;
        }

        static Component add(GameObject _go, Assembly _game, string _typeName)
        {
            // The type is looked up by full name; a missing type is logged and null is returned,
            // which set tolerates.
            Type t = _game.GetType(_typeName);
            if (t == null)
            {
                Console.WriteLine(_typeName + " is not in the build yet");
                return null;
            }
            return Engine.AddSceneComponent(_go, t);
        }

        static void set(object _c, string _field, object _value)
        {
            // Nonpublic instance fields are included; a null target or an unknown field name is
            // skipped silently.
            FieldInfo f = _c == null ? null : _c.GetType().GetField(_field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null) return;
            // A GameObject given for a component-typed field becomes its component of that type;
            // for example, a Camera field gets the object's Camera, or null if it has none.
            if (_value is GameObject go && f.FieldType != typeof(GameObject)) _value = go.GetComponent(f.FieldType);
            f.SetValue(_c, _value);
        }
    }
}
