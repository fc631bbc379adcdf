// Stand-in for the Revit API (Revit 2019-2021): extensible storage (schemas in a process-wide registry, entities on elements).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel { Public = 1 }
    public enum ContainerType { Simple = 0, Array = 1, Map = 2 }

    public class FieldBuilder
    {
        internal readonly Field F;
        internal FieldBuilder(Field f) { F = f; }
        public FieldBuilder SetDocumentation(string documentation) { F.Documentation = documentation; return this; }
    }

    public class SchemaBuilder
    {
        readonly Schema _s;
        public SchemaBuilder(Guid guid) { _s = new Schema(guid); }
        public static bool AcceptableName(string name) => !string.IsNullOrEmpty(name) && (char.IsLetter(name[0]) || name[0] == '_') && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        public SchemaBuilder SetReadAccessLevel(AccessLevel level) { _s.ReadAccessLevel = level; return this; }
        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { _s.WriteAccessLevel = level; return this; }
        public SchemaBuilder SetVendorId(string vendorId) { _s.VendorId = vendorId; return this; }
        public SchemaBuilder SetSchemaName(string name)
        {
            if (!AcceptableName(name)) throw new Exceptions.ArgumentException("The schema name is not acceptable: " + name);
            _s.SchemaName = name; return this;
        }
        public SchemaBuilder SetDocumentation(string documentation) { _s.Documentation = documentation; return this; }
        FieldBuilder Add(string name, ContainerType c, Type key, Type value)
        {
            if (!AcceptableName(name) || _s.Fields.Any(f => f.FieldName == name)) throw new Exceptions.ArgumentException("Bad or duplicate field name: " + name);
            var f = new Field { FieldName = name, ContainerType = c, KeyType = key, ValueType = value, Schema = _s }; _s.Fields.Add(f); return new FieldBuilder(f);
        }
        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => Add(fieldName, ContainerType.Simple, null, fieldType);
        public FieldBuilder AddArrayField(string fieldName, Type fieldType) => Add(fieldName, ContainerType.Array, null, fieldType);
        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => Add(fieldName, ContainerType.Map, keyType, valueType);
        public Schema Finish()
        {
            lock (Schema.Registry)
            {
                if (Schema.Registry.TryGetValue(_s.GUID, out var existing)) return existing;
                Schema.Registry[_s.GUID] = _s; return _s;
            }
        }
    }

    public class Schema
    {
        internal static readonly Dictionary<Guid, Schema> Registry = new Dictionary<Guid, Schema>();
        internal readonly List<Field> Fields = new List<Field>();
        internal Schema(Guid guid) { GUID = guid; }
        public Guid GUID { get; }
        public string SchemaName { get; internal set; } = "";
        public string VendorId { get; internal set; } = "";
        public string Documentation { get; internal set; } = "";
        public Guid ApplicationGUID { get; internal set; }
        public AccessLevel ReadAccessLevel { get; internal set; } = AccessLevel.Public;
        public AccessLevel WriteAccessLevel { get; internal set; } = AccessLevel.Public;
        public static Schema Lookup(Guid guid) { lock (Registry) return Registry.TryGetValue(guid, out var s) ? s : null; }
        public Field GetField(string fieldName) => Fields.FirstOrDefault(f => f.FieldName == fieldName);
        public IList<Field> ListFields() => Fields.ToList();
    }

    public class Field
    {
        internal Field() { }
        public string FieldName { get; internal set; }
        public ContainerType ContainerType { get; internal set; }
        public Type KeyType { get; internal set; }
        public Type ValueType { get; internal set; }
        public Schema Schema { get; internal set; }
        public string Documentation { get; internal set; } = "";
        /// <summary>
        /// This is always UT_Undefined here, since FieldBuilder has no way to set it, while in
        /// Revit a field carries the unit type set on its builder.
        /// </summary>
        public UnitType UnitType { get; internal set; } = UnitType.UT_Undefined;
        public Guid SubSchemaGUID { get; internal set; }
    }

    public class Entity
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        internal Dictionary<string, object> Values => _values;
        public Entity() { }
        public Entity(Schema schema) { Schema = schema; }
        public Entity(Entity other) { Schema = other.Schema; foreach (var kv in other._values) _values[kv.Key] = kv.Value; }
        internal Entity Copy() => new Entity(this);
        public Schema Schema { get; }
        public Guid SchemaGUID => Schema?.GUID ?? Guid.Empty;
        public bool IsValid() => Schema != null;
        Field F(string name) => Schema?.GetField(name) ?? throw new Exceptions.ArgumentException("No field " + name + " in the schema.");
        public T Get<T>(string fieldName) => Get<T>(F(fieldName));
        public T Get<T>(Field field)
        {
            var t = typeof(T);
            if (_values.TryGetValue(field.FieldName, out var v)) return v == null ? default(T) : (T)CopyContainer(t, v);
            if (t == typeof(string)) return (T)(object)"";
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IDictionary<,>)) return (T)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(t.GetGenericArguments()));
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>)) return (T)Activator.CreateInstance(typeof(List<>).MakeGenericType(t.GetGenericArguments()));
            if (t == typeof(ElementId)) return (T)(object)ElementId.InvalidElementId;
            return default(T);
        }
        public void Set<T>(string fieldName, T value) => Set(F(fieldName), value);
        /// <summary>
        /// The value is stored under the field's name whatever T is, while Revit throws when T does
        /// not match the field's declared value type.
        /// </summary>
        public void Set<T>(Field field, T value)
        {
            _values[field.FieldName] = value == null ? null : CopyContainer(typeof(T), value);
        }
        /// <summary>Containers are copied on Set and Get, as Revit stores values, not references.</summary>
        static object CopyContainer(Type t, object v)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IDictionary<,>)) return Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(t.GetGenericArguments()), v);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>)) return Activator.CreateInstance(typeof(List<>).MakeGenericType(t.GetGenericArguments()), v);
            return v;
        }
    }
}
