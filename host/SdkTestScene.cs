// The SDK test scene's objects, as its scene file would hold them: the SDKLogin_Test panel with its account info and
// output texts, and a button for each of its Btn* methods, whose click runs that method.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class SdkTestScene
    {
        public static GameObject build(Assembly _game)
        {
            Type type = _game.GetType("SDKTest.SDKLogin_Test");
            GameObject panel = new GameObject("SDKTest");
            Component test = Engine.AddSceneComponent(panel, type);
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (!m.Name.StartsWith("Btn") || m.GetParameters().Length > 0) continue;
                GameObject btn = new GameObject(m.Name, typeof(Button));
                btn.transform.SetParent(panel.transform, false);
                btn.GetComponent<Button>().onClick.AddListener(() => m.Invoke(test, null));
            }
            return panel;
        }
    }
}
