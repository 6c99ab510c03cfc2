using System;
using System.Collections.Generic;
using System.Reflection;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Window registry by name (the window class name, or a Lua window's own name). Init learns every
    /// window class, so a window not yet made is made on its first lookup.
    /// </summary>
    public static class SlgUIType
    {
        private static Dictionary<string, IUIController> _g_wndDic = new Dictionary<string, IUIController>();
        private static Dictionary<string, Type> _g_typeDic = new Dictionary<string, Type>();

        public static void Init()
        {
            foreach (Type t in typeof(SlgUIType).Assembly.GetTypes())
            {
                if (t.IsAbstract || t.IsGenericTypeDefinition || _wndBase(t) == null)
                {
                    continue;
                }
                _g_typeDic[t.Name] = t;
            }
        }

        public static void AddWnd(string _name, IUIController _wnd)
        {
            if (string.IsNullOrEmpty(_name) || null == _wnd)
            {
                return;
            }
            _g_wndDic[_name] = _wnd;
        }

        public static bool ContainWnd(string _name)
        {
            return !string.IsNullOrEmpty(_name) && _g_wndDic.ContainsKey(_name);
        }

        public static IUIController GetWnd(string _name)
        {
            if (string.IsNullOrEmpty(_name))
            {
                return null;
            }
            IUIController wnd;
            if (_g_wndDic.TryGetValue(_name, out wnd))
            {
                return wnd;
            }
            Type t;
            if (!_g_typeDic.TryGetValue(_name, out t))
            {
                return null;
            }
            // Reading the class's singleton makes the window, whose constructor registers it.
            PropertyInfo p = _wndBase(t).GetProperty("instance", BindingFlags.Public | BindingFlags.Static);
            wnd = p.GetValue(null) as IUIController;
            if (null != wnd && !_g_wndDic.ContainsKey(_name))
            {
                _g_wndDic[_name] = wnd;
            }
            return wnd;
        }

        /// <summary>Hides every shown window of a layer below _layer.</summary>
        public static void hideAllBelow(EALUIWndLayer _layer)
        {
            foreach (IUIController wnd in new List<IUIController>(_g_wndDic.Values))
            {
                if (wnd.isOpened && wnd.wndLayer < _layer)
                {
                    wnd.hideWnd(null);
                }
            }
        }

        /// <summary>The window's loaded object (IUIController itself does not declare it).</summary>
        public static GameObject getGameObj(this IUIController _wnd)
        {
            _AALBasicUIWnd wnd = _wnd as _AALBasicUIWnd;
            return null == wnd ? null : wnd.getGameObj();
        }

        private static Type _wndBase(Type _t)
        {
            for (Type b = _t.BaseType; null != b; b = b.BaseType)
            {
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(SLGBasicUIWnd<,>))
                {
                    return b.GetGenericArguments()[0] == _t ? b : null;
                }
            }
            return null;
        }
    }
}
