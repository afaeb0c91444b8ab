// Stand-in of the Revit API (extensible storage) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>A named set of typed fields; schemas live for the session, found by their GUID.</summary>
    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> schemas = new Dictionary<Guid, Schema>();
        internal readonly List<Field> fields = new List<Field>();

        internal Schema(Guid guid)
        {
            GUID = guid;
        }

        public Guid GUID { get; }

        public string SchemaName { get; internal set; }

        public string VendorId { get; internal set; }

        public static Schema Lookup(Guid guid) => schemas.TryGetValue(guid, out Schema schema) ? schema : null;

        internal static void Register(Schema schema) => schemas[schema.GUID] = schema;

        public Field GetField(string name) => fields.FirstOrDefault(f => f.FieldName == name);
    }

    public class SchemaBuilder
    {
        private readonly Schema schema;

        public SchemaBuilder(Guid guid)
        {
            schema = new Schema(guid);
        }

        public SchemaBuilder SetSchemaName(string name)
        {
            schema.SchemaName = name;
            return this;
        }

        public SchemaBuilder SetVendorId(string vendorId)
        {
            schema.VendorId = vendorId;
            return this;
        }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
        {
            schema.fields.Add(new Field(schema, fieldName));
            return new FieldBuilder();
        }

        public Schema Finish()
        {
            Schema.Register(schema);
            return schema;
        }
    }

    public class FieldBuilder
    {
        internal FieldBuilder()
        {
        }
    }

    public class Field
    {
        internal Field(Schema schema, string fieldName)
        {
            Schema = schema;
            FieldName = fieldName;
        }

        public Schema Schema { get; }

        public string FieldName { get; }
    }

    /// <summary>The values of one schema's fields; an element keeps a copy per schema.</summary>
    public class Entity
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Entity()
        {
        }

        public Entity(Schema schema)
        {
            Schema = schema;
        }

        internal Entity(Entity source)
        {
            Schema = source.Schema;
            values = new Dictionary<string, object>(source.values);
        }

        public Schema Schema { get; }

        internal IReadOnlyDictionary<string, object> Values => values;

        public bool IsValid() => Schema != null;

        public T Get<T>(string fieldName) => values.TryGetValue(fieldName, out object value) ? (T)value : default(T);

        public void Set<T>(string fieldName, T value)
        {
            if (Schema?.GetField(fieldName) == null)
                throw new Autodesk.Revit.Exceptions.ArgumentException("The schema has no field named " + fieldName + ".");
            values[fieldName] = value;
        }
    }

    /// <summary>An element that only holds entities.</summary>
    public class DataStorage : Element
    {
        public static DataStorage Create(Document document) => document.AddElement(new DataStorage());
    }
}
