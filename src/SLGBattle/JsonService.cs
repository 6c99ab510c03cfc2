/*
 * Serializes objects by their runtime type, using one options object built once in the
 * constructor. A resolver modifier gives constructorless object types an uninitialized-object
 * factory and drops read-only properties. A converter writes each FP as its raw integer. FromJson
 * turns empty input or malformed JSON into default(T) instead of throwing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Commands to and from JSON: public fields included, fixed-point values kept exact as their
    /// raw number, and classes without a parameterless constructor (PlayerSkillInfo) built empty
    /// and then filled.
    /// </summary>
    public class JsonService : IJsonService
    {
        private readonly JsonSerializerOptions _m_options;

        public JsonService()
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            resolver.Modifiers.Add(_info =>
            {
                // GetUninitializedObject runs no constructor or field initializer, so members
                // missing from the JSON stay zero or null.
                if (_info.Kind == JsonTypeInfoKind.Object && _info.CreateObject == null && !_info.Type.IsAbstract)
                {
                    Type type = _info.Type;
                    _info.CreateObject = () => RuntimeHelpers.GetUninitializedObject(type);
                }
                if (_info.Kind == JsonTypeInfoKind.Object)
                {
                    // Computed values (a vector's normalized, magnitude) are left out: only what can be set back.
                    for (int i = _info.Properties.Count - 1; i >= 0; i--)
                    {
                        // Fields give a FieldInfo rather than a PropertyInfo, so the cast yields
                        // null and fields are always kept.
                        System.Reflection.PropertyInfo prop = _info.Properties[i].AttributeProvider as System.Reflection.PropertyInfo;
                        if (null != prop && !prop.CanWrite)
                        {
                            _info.Properties.RemoveAt(i);
                        }
                    }
                }
            });
            // IncludeFields is needed because the command and component types expose public
            // fields, not properties.
            _m_options = new JsonSerializerOptions { IncludeFields = true, TypeInfoResolver = resolver };
            _m_options.Converters.Add(new FPConverter());
        }

        public string ToJson(object obj)
        {
            // Null serializes to null rather than "null". Using the runtime type writes a derived
            // class's own members too.
            return obj == null ? null : JsonSerializer.Serialize(obj, obj.GetType(), _m_options);
        }

        public T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            try
            {
                return JsonSerializer.Deserialize<T>(json, _m_options);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }

        private class FPConverter : JsonConverter<FP>
        {
            public override FP Read(ref Utf8JsonReader _reader, Type _type, JsonSerializerOptions _options)
            {
                // Expects the integer raw value that Write emits, so an FP round-trips bit for bit
                // with no decimal rounding.
                return FP.FromRaw(_reader.GetInt64());
            }

            public override void Write(Utf8JsonWriter _writer, FP _value, JsonSerializerOptions _options)
            {
                _writer.WriteNumberValue(_value.RawValue);
            }
        }
    }
}
