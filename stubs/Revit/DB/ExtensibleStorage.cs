// Stand-in of the Revit API (extensible storage) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel
    {
        Public,
        Vendor,
        Application,
    }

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

        public AccessLevel ReadAccessLevel { get; internal set; }

        public AccessLevel WriteAccessLevel { get; internal set; }

        public static Schema Lookup(Guid guid) => schemas.TryGetValue(guid, out Schema schema) ? schema : null;

        public static IList<Schema> ListSchemas() => schemas.Values.ToList();

        internal static void Register(Schema schema) => schemas[schema.GUID] = schema;

        public Field GetField(string name) => fields.FirstOrDefault(f => f.FieldName == name);

        public IList<Field> ListFields() => fields.ToList();

        public bool ReadAccessGranted() => true;

        public bool WriteAccessGranted() => true;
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

        public SchemaBuilder SetReadAccessLevel(AccessLevel accessLevel)
        {
            schema.ReadAccessLevel = accessLevel;
            return this;
        }

        public SchemaBuilder SetWriteAccessLevel(AccessLevel accessLevel)
        {
            schema.WriteAccessLevel = accessLevel;
            return this;
        }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => Add(new Field(schema, fieldName, fieldType, null, null));

        public FieldBuilder AddArrayField(string fieldName, Type fieldType) => Add(new Field(schema, fieldName, fieldType, typeof(IList<>), null));

        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => Add(new Field(schema, fieldName, valueType, typeof(IDictionary<,>), keyType));

        private FieldBuilder Add(Field field)
        {
            schema.fields.Add(field);
            return new FieldBuilder(field);
        }

        public Schema Finish()
        {
            Schema.Register(schema);
            return schema;
        }
    }

    public class FieldBuilder
    {
        private readonly Field field;

        internal FieldBuilder(Field field)
        {
            this.field = field;
        }

        public FieldBuilder SetDocumentation(string documentation)
        {
            field.Documentation = documentation;
            return this;
        }
    }

    public class Field
    {
        internal Field(Schema schema, string fieldName, Type valueType, Type containerType, Type keyType)
        {
            Schema = schema;
            FieldName = fieldName;
            ValueType = valueType;
            ContainerType = containerType;
            KeyType = keyType;
        }

        public Schema Schema { get; }

        public string FieldName { get; }

        public Type ValueType { get; }

        public Type KeyType { get; }

        internal Type ContainerType { get; }

        public string Documentation { get; internal set; }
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

        public Entity(Guid schemaGuid)
            : this(Schema.Lookup(schemaGuid))
        {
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

        public T Get<T>(Field field) => Get<T>(field.FieldName);

        public void Set<T>(string fieldName, T value)
        {
            if (Schema?.GetField(fieldName) == null)
                throw new Autodesk.Revit.Exceptions.ArgumentException("The schema has no field named " + fieldName + ".");
            values[fieldName] = value;
        }

        public void Set<T>(Field field, T value) => Set(field.FieldName, value);

        public void Clear(string fieldName) => values.Remove(fieldName);
    }

    /// <summary>An element that only holds entities.</summary>
    public class DataStorage : Element
    {
        public static DataStorage Create(Document document) => document.AddElement(new DataStorage());
    }
}
