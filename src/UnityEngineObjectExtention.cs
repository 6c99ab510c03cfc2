/*
 * Gives Lua an IsNull check that uses Unity's overloaded object equality operator.
 */
using UnityEngine;
using System;
using XLua;

[ReflectionUse, XLua.LuaCallCSharp(GenFlag.No)]
public static class UnityEngineObjectExtention
{
    public static bool IsNull(this UnityEngine.Object o)
    {
        return o == null;
    }
}
