using System;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    /// <summary>
    /// Reads and writes single-field schemas of Revit's extensible storage: on elements, and on
    /// the document's data storage elements.
    /// </summary>
    internal static class ExtensibleStorageHelper
    {
        /// <summary>
        /// The schema with the id, built with one field of type T when it does not exist yet.
        /// </summary>
        public static Schema GetOrCreateSchema<T>(string vendorId, Guid schemaId, string fieldName)
        {
            Schema schema = Schema.Lookup(schemaId);
            if (schema != null)
            {
                return schema;
            }
            SchemaBuilder builder = new SchemaBuilder(schemaId).SetSchemaName(fieldName).SetVendorId(vendorId);
            builder.AddSimpleField(fieldName, typeof(T));
            return builder.Finish();
        }

        public static Schema GetSchema<T>(string vendorId, Guid schemaId, string fieldName) => GetOrCreateSchema<T>(vendorId, schemaId, fieldName);

        public static Entity CreateEntity<T>(Schema schema, string fieldName, T value)
        {
            Entity entity = new Entity(schema);
            entity.Set(fieldName, value);
            return entity;
        }

        public static bool TryGetValue<T>(Element element, Schema schema, string fieldName, out T value)
        {
            Entity entity = element.GetEntity(schema);
            value = entity.IsValid() ? entity.Get<T>(fieldName) : default;
            return entity.IsValid();
        }

        public static void SetValue<T>(Element element, Schema schema, string fieldName, T value)
        {
            element.SetEntity(CreateEntity(schema, fieldName, value));
        }

        /// <summary>
        /// The document's data storage element that holds an entity of the schema, or null.
        /// </summary>
        public static DataStorage FindDataStorage(Document document, Guid schemaId)
        {
            Schema schema = Schema.Lookup(schemaId);
            if (schema == null)
            {
                return null;
            }
            return new FilteredElementCollector(document).OfClass(typeof(DataStorage)).Cast<DataStorage>()
                .FirstOrDefault(storage => storage.GetEntity(schema).IsValid());
        }

        /// <summary>
        /// The value stored in the document under the schema, or the default when there is none.
        /// </summary>
        public static T ReadValue<T>(Document document, string vendorId, Guid schemaId, string fieldName)
        {
            DataStorage storage = FindDataStorage(document, schemaId);
            if (storage == null)
            {
                return default;
            }
            TryGetValue(storage, Schema.Lookup(schemaId), fieldName, out T value);
            return value;
        }

        /// <summary>
        /// Stores the value on the document's data storage element of the schema, creating that
        /// element when there is none. Runs inside a transaction.
        /// </summary>
        public static void WriteValue<T>(Document document, Schema schema, string fieldName, T value)
        {
            DataStorage storage = FindDataStorage(document, schema.GUID) ?? DataStorage.Create(document);
            SetValue(storage, schema, fieldName, value);
        }
    }
}
