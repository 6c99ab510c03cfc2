/*
 * Holds one GameObject, an entry of LuaBasicUIMono's injections array.
 */
using UnityEngine;

namespace SLGGame.Lua
{
    public partial class Injection
    {
        public GameObject value;
    }
}
