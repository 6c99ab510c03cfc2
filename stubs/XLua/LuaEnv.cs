// Stand-in for XLua.LuaEnv: one Lua state, run by NLua (real Lua 5.4), with xLua's loaders, the CS table and xlua.hotfix.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        private const string _g_initScript = @"
local search, hotfix, assemblyOf = ...
local function namespace(prefix)
    return setmetatable({}, { __index = function(t, k)
        local full = prefix and (prefix .. '.' .. k) or k
        local asm, v = assemblyOf(full)
        if asm then
            luanet.load_assembly(asm)
            v = luanet.import_type(full)
        else
            v = namespace(full)
        end
        rawset(t, k, v)
        return v
    end })
end
CS = namespace(nil)
table.insert(package.searchers, 2, function(name)
    local f = search(name)
    if f then return f, name end
    return ""\n\tno custom loader file '"" .. name .. ""'""
end)
local ids, n = setmetatable({}, { __mode = 'k' }), 0
local function fid(f)
    local i = ids[f]
    if not i then n = n + 1; i = n; ids[f] = i end
    return i
end
xlua = xlua or {}
function xlua.hotfix(cs, field, func)
    if type(field) == 'table' then
        for k, v in pairs(field) do hotfix(cs, k, v) end
    else
        hotfix(cs, field, func)
    end
end
return fid";

        private NLua.Lua _m_lua;
        private readonly List<CustomLoader> _m_loaders = new List<CustomLoader>();
        private readonly Dictionary<(long, Type), Delegate> _m_delegates = new Dictionary<(long, Type), Delegate>();
        private NLua.LuaFunction _m_load;
        private NLua.LuaFunction _m_funcId;
        private LuaTable _m_global;

        public LuaEnv()
        {
            _m_lua = new NLua.Lua();
            _m_load = _m_lua.GetFunction("load");
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            NLua.LuaFunction search = _m_lua.RegisterFunction("__xlua_search", this, typeof(LuaEnv).GetMethod("searchLoaders", flags));
            NLua.LuaFunction hotfix = _m_lua.RegisterFunction("__xlua_hotfix", this, typeof(LuaEnv).GetMethod("hotfix", flags));
            NLua.LuaFunction assemblyOf = _m_lua.RegisterFunction("__xlua_asm", this, typeof(LuaEnv).GetMethod("assemblyOf", flags));
            _m_lua.DoString("__xlua_search = nil __xlua_hotfix = nil __xlua_asm = nil");
            _m_funcId = (NLua.LuaFunction)_m_lua.LoadString(_g_initScript, "xlua_init").Call(search, hotfix, assemblyOf)[0];
            _m_global = new LuaTable((NLua.LuaTable)_m_lua.DoString("return _G")[0], this);
        }

        public LuaTable Global { get { return _m_global; } }

        public LuaTable NewTable()
        {
            return new LuaTable((NLua.LuaTable)_m_lua.DoString("return {}")[0], this);
        }

        public object[] DoString(byte[] _chunk, string _chunkName = "chunk", LuaTable _env = null)
        {
            // The bytes are decoded as UTF-8 text and loaded in text mode, so precompiled chunks
            // fail; xLua hands the bytes to luaL_loadbuffer, which also takes binary chunks.
            return DoString(decode(_chunk), _chunkName, _env);
        }

        public object[] DoString(string _chunk, string _chunkName = "chunk", LuaTable _env = null)
        {
            object[] loaded = _env == null ? _m_load.Call(_chunk, _chunkName, "t") : _m_load.Call(_chunk, _chunkName, "t", _env.table);
            NLua.LuaFunction f = loaded.Length > 0 ? loaded[0] as NLua.LuaFunction : null;
            if (f == null)
            {
                throw new LuaException(loaded.Length > 1 ? Convert.ToString(loaded[1]) : "load failed: " + _chunkName);
            }
            return new LuaFunction(f, this).Call();
        }

        public void AddLoader(CustomLoader _loader)
        {
            _m_loaders.Add(_loader);
        }

        public void Tick()
        {
            _m_lua.DoString("collectgarbage('step')");
        }

        /// <summary>
        /// No check for live delegates here; xLua's Dispose throws while C# still holds delegates
        /// bound to this environment's Lua functions.
        /// </summary>
        public void Dispose()
        {
            if (_m_lua == null)
            {
                return;
            }
            _m_delegates.Clear();
            _m_lua.Dispose();
            _m_lua = null;
        }

        private static string decode(byte[] _chunk)
        {
            if (_chunk == null)
            {
                return string.Empty;
            }
            int skip = _chunk.Length >= 3 && _chunk[0] == 0xEF && _chunk[1] == 0xBB && _chunk[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(_chunk, skip, _chunk.Length - skip);
        }

        /// <summary>
        /// Only the custom loaders are searched; xLua's LuaEnv also installs searchers for its
        /// built-in libraries, Resources and StreamingAssets.
        /// </summary>
        private NLua.LuaFunction searchLoaders(string _name)
        {
            foreach (CustomLoader loader in _m_loaders)
            {
                string path = _name;
                byte[] bytes = loader(ref path);
                if (bytes != null)
                {
                    // Loader output is loaded in text mode too, where xLua would also take binary
                    // chunks.
                    object[] loaded = _m_load.Call(decode(bytes), "@" + path, "t");
                    if (loaded.Length > 0 && loaded[0] is NLua.LuaFunction)
                    {
                        return (NLua.LuaFunction)loaded[0];
                    }
                    throw new LuaException(loaded.Length > 1 ? Convert.ToString(loaded[1]) : "load failed: " + path);
                }
            }
            return null;
        }

        // xlua.hotfix(cs, 'Method', func) sets the class's __HotfixN_Method fields (_c__HotfixN_ctor for '.ctor').
        private void hotfix(object _cs, string _field, NLua.LuaFunction _func)
        {
            Type type = _cs as Type ?? findType(Convert.ToString(_cs));
            if (type == null)
            {
                throw new LuaException("xlua.hotfix: no class " + _cs);
            }
            string prefix = _field == ".ctor" ? "_c__Hotfix" : "__Hotfix";
            string suffix = "_" + (_field == ".ctor" ? "ctor" : _field);
            bool found = false;
            foreach (FieldInfo fi in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (fi.FieldType == typeof(DelegateBridge) && fi.Name.StartsWith(prefix) && fi.Name.EndsWith(suffix)
                    && fi.Name.Length > prefix.Length + suffix.Length && fi.Name.Substring(prefix.Length, fi.Name.Length - prefix.Length - suffix.Length).All(char.IsDigit))
                {
                    fi.SetValue(null, _func == null ? null : new DelegateBridge(new LuaFunction(_func, this)));
                    found = true;
                }
            }
            if (!found)
            {
                throw new LuaException("xlua.hotfix: no hotfix point for " + _field + " in " + type.FullName);
            }
        }

        // CS.A.B.C reaches the C# type A.B.C: this names the assembly that holds it, or null for a namespace.
        private string assemblyOf(string _fullName)
        {
            Type t = findType(_fullName);
            return t == null ? null : t.Assembly.GetName().Name;
        }

        private static Type findType(string _name)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(_name);
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }

        internal object callGlobal(string _name, params object[] _args)
        {
            return _m_lua.GetFunction(_name).Call(_args);
        }

        internal object toLua(object _o)
        {
            LuaBase b = _o as LuaBase;
            if (b != null)
            {
                return b._m_ref;
            }
            DelegateBridge d = _o as DelegateBridge;
            return d != null ? d.function.func : _o;
        }

        internal object toCS(object _o, Type _t)
        {
            if (_o is LuaBase)
            {
                _o = ((LuaBase)_o)._m_ref;
            }
            if (_t.IsGenericType && _t.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return _o == null ? null : toCS(_o, Nullable.GetUnderlyingType(_t));
            }
            if (_o is NLua.LuaTable && _t.IsAssignableFrom(typeof(LuaTable)))
            {
                return new LuaTable((NLua.LuaTable)_o, this);
            }
            if (_o is NLua.LuaFunction)
            {
                if (typeof(Delegate).IsAssignableFrom(_t) && _t != typeof(Delegate) && _t != typeof(MulticastDelegate))
                {
                    return toDelegate((NLua.LuaFunction)_o, _t);
                }
                if (_t.IsAssignableFrom(typeof(LuaFunction)))
                {
                    return new LuaFunction((NLua.LuaFunction)_o, this);
                }
            }
            if (_o == null || _t == typeof(void))
            {
                return _t.IsValueType && _t != typeof(void) ? Activator.CreateInstance(_t) : null;
            }
            if (_t.IsInstanceOfType(_o))
            {
                return _o;
            }
            if (_t.IsEnum && _o is IConvertible)
            {
                return Enum.ToObject(_t, Convert.ToInt64(_o, CultureInfo.InvariantCulture));
            }
            if (_o is IConvertible && (_t.IsPrimitive || _t == typeof(string) || _t == typeof(decimal)))
            {
                return Convert.ChangeType(_o, _t, CultureInfo.InvariantCulture);
            }
            return _t.IsValueType ? Activator.CreateInstance(_t) : null;
        }

        // One delegate per Lua function and delegate type, so a second lookup gives the same delegate (needed for -=).
        private Delegate toDelegate(NLua.LuaFunction _f, Type _t)
        {
            long id = Convert.ToInt64(_m_funcId.Call(_f)[0]);
            Delegate d;
            if (_m_delegates.TryGetValue((id, _t), out d))
            {
                return d;
            }
            MethodInfo invoke = _t.GetMethod("Invoke");
            ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            NewArrayExpression args = Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object))));
            Expression body = Expression.Call(Expression.Constant(new LuaFunction(_f, this)), typeof(LuaFunction).GetMethod("invoke", BindingFlags.Instance | BindingFlags.NonPublic),
                args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            if (invoke.ReturnType != typeof(void))
            {
                body = Expression.Convert(body, invoke.ReturnType);
            }
            d = Expression.Lambda(_t, body, ps).Compile();
            _m_delegates[(id, _t)] = d;
            return d;
        }
    }
}
