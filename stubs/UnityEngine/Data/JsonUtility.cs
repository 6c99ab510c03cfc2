// Stand-in for UnityEngine.JsonUtility: public and [SerializeField] fields from JSON (the engine is not rebuilt; see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Reads JSON into the fields that Cloner.serializedFields picks, matching each property to a
    /// field of the same name. A value of the wrong kind or one that cannot be parsed keeps the
    /// field's current value. A nested object fills the existing instance or a new one.
    /// UnityEngine.Object fields, and anything nested deeper than ten levels, are left as they are.
    /// </summary>
    public static class JsonUtility
    {
        public static T FromJson<T>(string _json)
        {
            return (T)FromJson(_json, typeof(T));
        }

        public static object FromJson(string _json, Type _type)
        {
            if (string.IsNullOrEmpty(_json)) return null;
            // A MonoBehaviour or ScriptableObject type is created here like any other class,
            // whereas Unity throws an ArgumentException and points to FromJsonOverwrite.
            object o = Activator.CreateInstance(_type, true);
            FromJsonOverwrite(_json, o);
            return o;
        }

        public static void FromJsonOverwrite(string _json, object _objectToOverwrite)
        {
            if (string.IsNullOrEmpty(_json) || _objectToOverwrite == null) return;
            using (JsonDocument d = JsonDocument.Parse(_json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
            {
                if (d.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must represent an object type.");
                readInto(d.RootElement, _objectToOverwrite, 0);
            }
        }

        static FieldInfo[] fields(Type _t)
        {
            return Cloner.serializedFields(_t);
        }

        static void readInto(JsonElement _e, object _target, int _depth)
        {
            foreach (FieldInfo f in fields(_target.GetType()))
            {
                if (!_e.TryGetProperty(f.Name, out JsonElement v)) continue;
                object cur = f.GetValue(_target);
                f.SetValue(_target, read(v, f.FieldType, cur, _depth));
            }
        }

        static object read(JsonElement _v, Type _t, object _cur, int _depth)
        {
            try
            {
                if (_t == typeof(string)) return _v.ValueKind == JsonValueKind.String ? _v.GetString() : _v.ValueKind == JsonValueKind.Null ? _cur : _v.GetRawText();
                if (_t == typeof(bool)) return _v.ValueKind == JsonValueKind.True || (_v.ValueKind == JsonValueKind.Number && _v.GetDouble() != 0);
                if (_t.IsEnum) return Enum.ToObject(_t, _v.ValueKind == JsonValueKind.Number ? _v.GetInt64() : 0L);
                if (_t.IsPrimitive || _t == typeof(decimal))
                {
                    string s = _v.ValueKind == JsonValueKind.Number ? _v.GetRawText() : _v.ValueKind == JsonValueKind.String ? _v.GetString() : null;
                    if (s == null) return _cur;
                    if (_t == typeof(float) || _t == typeof(double)) return Convert.ChangeType(double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture), _t, CultureInfo.InvariantCulture);
                    return Convert.ChangeType(decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture), _t, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                return _cur;
            }
            if (typeof(Object).IsAssignableFrom(_t) || _depth > 10) return _cur;
            if (_t.IsArray)
            {
                if (_v.ValueKind != JsonValueKind.Array) return _cur;
                Type et = _t.GetElementType();
                Array a = Array.CreateInstance(et, _v.GetArrayLength());
                int i = 0;
                foreach (JsonElement e in _v.EnumerateArray()) a.SetValue(read(e, et, defaultOf(et), _depth + 1), i++);
                return a;
            }
            if (_t.IsGenericType && _t.GetGenericTypeDefinition() == typeof(List<>))
            {
                if (_v.ValueKind != JsonValueKind.Array) return _cur;
                Type et = _t.GetGenericArguments()[0];
                IList l = (IList)Activator.CreateInstance(_t);
                foreach (JsonElement e in _v.EnumerateArray()) l.Add(read(e, et, defaultOf(et), _depth + 1));
                return l;
            }
            if (_v.ValueKind != JsonValueKind.Object) return _cur;
            object n = _cur ?? Activator.CreateInstance(_t, true);
            readInto(_v, n, _depth + 1);
            return n;
        }

        static object defaultOf(Type _t)
        {
            return _t.IsValueType ? Activator.CreateInstance(_t) : null;
        }

        static void writeObject(Utf8JsonWriter _w, object _o, int _depth)
        {
            _w.WriteStartObject();
            if (_o != null && _depth <= 10)
            {
                foreach (FieldInfo f in fields(_o.GetType()))
                {
                    _w.WritePropertyName(f.Name);
                    writeValue(_w, f.GetValue(_o), f.FieldType, _depth);
                }
            }
            _w.WriteEndObject();
        }

        static void writeValue(Utf8JsonWriter _w, object _v, Type _t, int _depth)
        {
            if (_t == typeof(string)) _w.WriteStringValue((string)_v ?? "");
            else if (_t == typeof(bool)) _w.WriteBooleanValue((bool)_v);
            else if (_t.IsEnum) _w.WriteNumberValue(Convert.ToInt64(_v));
            else if (_t == typeof(float)) _w.WriteNumberValue((float)_v);
            else if (_t == typeof(double)) _w.WriteNumberValue((double)_v);
            else if (_t == typeof(ulong)) _w.WriteNumberValue((ulong)_v);
            else if (_t.IsPrimitive || _t == typeof(decimal)) _w.WriteNumberValue(Convert.ToInt64(_v));
            else if (typeof(Object).IsAssignableFrom(_t))
            {
                _w.WriteStartObject();
                _w.WriteNumber("instanceID", Object.isNull(_v as Object) ? 0 : ((Object)_v).GetInstanceID());
                _w.WriteEndObject();
            }
            else if (_t.IsArray || (_t.IsGenericType && _t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type et = _t.IsArray ? _t.GetElementType() : _t.GetGenericArguments()[0];
                _w.WriteStartArray();
                if (_v != null)
                {
                    foreach (object e in (IEnumerable)_v) writeValue(_w, e, et, _depth + 1);
                }
                _w.WriteEndArray();
            }
            else writeObject(_w, _v ?? (_depth < 10 && _t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(_t) : null), _depth + 1);
        }
    }
}
