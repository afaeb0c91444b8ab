using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Newtonsoft.Json.Linq;

namespace alleBex.Tests
{
    /// <summary>
    /// Builds a model in the Revit stand-in's JSON format (stubs/Revit/DB/ModelFile.cs), opens it
    /// and makes it the active document, as Revit does when the user opens a project.
    /// </summary>
    internal sealed partial class ModelBuilder
    {
        /// <summary>The session that every test's model opens in, as one Revit session would.</summary>
        public static readonly Application Application = new Application();

        /// <summary>What the add-in sees of that session while it starts.</summary>
        public static readonly UIControlledApplication Controlled = new UIControlledApplication(Application) { ActiveAddInId = new AddInId(Guid.NewGuid()) };

        private static bool initialized;

        /// <summary>Binds the product's session state to <see cref="Controlled"/> (ResourceSourceSetup.cs, once ResourceSource compiles).</summary>
        static partial void Initialize(UIControlledApplication controlled);

        private readonly JObject model = new JObject { ["title"] = "Test", ["elements"] = new JArray() };

        /// <summary>A level (id 10) and its active floor plan (id 3).</summary>
        public static ModelBuilder Plan() => new ModelBuilder()
            .Add(10, "Level", "OST_Levels", "Level 1")
            .Add(3, "ViewPlan", "OST_Views", "Level 1", new { level = 10, active = true });

        /// <summary>
        /// A pipe along x from <paramref name="x0"/> to <paramref name="x1"/> at height z, with an end
        /// connector at each end (id 0 at x0, id 1 at x1); <paramref name="connectedTo"/> connects
        /// its start to that pipe's end.
        /// </summary>
        public ModelBuilder Pipe(int id, double x0, double x1, double z = 10, int? connectedTo = null, object fields = null)
        {
            double sign = Math.Sign(x1 - x0);
            var connectors = new[]
            {
                new { id = 0, origin = new[] { x0, 0, z }, direction = new[] { -sign, 0, 0 }, domain = "DomainPiping", radius = 0.1, connectedTo = connectedTo == null ? new int[0][] : new[] { new[] { connectedTo.Value, 1 } } },
                new { id = 1, origin = new[] { x1, 0, z }, direction = new[] { sign, 0, 0 }, domain = "DomainPiping", radius = 0.1, connectedTo = new int[0][] },
            };
            Add(id, "Pipe", "OST_PipeCurves", null, new { curve = new[] { new[] { x0, 0, z }, new[] { x1, 0, z } }, level = 10, connectors });
            if (fields != null)
                ((JObject)((JArray)model["elements"]).Last).Merge(JObject.FromObject(fields));
            return this;
        }

        public ModelBuilder Set(string key, JToken value)
        {
            model[key] = value;
            return this;
        }

        /// <summary>Adds an element; <paramref name="fields"/> holds the rest of its JSON (curve, parameters, connectors, ...).</summary>
        public ModelBuilder Add(int id, string elementClass, string category = null, string name = null, object fields = null)
        {
            var item = new JObject { ["id"] = id, ["class"] = elementClass, ["name"] = name ?? elementClass + " " + id };
            if (category != null)
                item["category"] = category;
            if (fields != null)
                item.Merge(JObject.FromObject(fields));
            ((JArray)model["elements"]).Add(item);
            return this;
        }

        /// <summary>A parameter item for the "parameters" field.</summary>
        public static object Parameter(string name, object value, string builtIn = null) =>
            builtIn == null ? (object)new { name, value } : new { name, value, builtIn };

        public TestModel Open()
        {
            string folder = Path.Combine(Path.GetTempPath(), "alleBex.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "model.json");
            File.WriteAllText(path, model.ToString());
            if (!initialized)
            {
                initialized = true;
                Initialize(Controlled);
            }
            var application = new UIApplication(Application);
            UIDocument document = application.OpenAndActivateDocument(path);
            return new TestModel(application, document, folder);
        }
    }

    internal sealed class TestModel
    {
        public TestModel(UIApplication application, UIDocument uiDocument, string folder)
        {
            Application = application;
            UIDocument = uiDocument;
            Folder = folder;
        }

        public UIApplication Application { get; }

        public UIDocument UIDocument { get; }

        public Document Document => UIDocument.Document;

        public string Folder { get; }

        public ExternalCommandData CommandData => new ExternalCommandData(Application);

        /// <summary>Every value kept in the model's extensible storage, one "field=value" per line.</summary>
        public string Stored
        {
            get
            {
                PropertyInfo values = typeof(Entity).GetProperty("Values", BindingFlags.Instance | BindingFlags.NonPublic);
                var lines = new List<string>();
                foreach (Element element in new FilteredElementCollector(Document).WhereElementIsNotElementType())
                {
                    foreach (Guid guid in element.GetEntitySchemaGuids())
                    {
                        foreach (System.Collections.Generic.KeyValuePair<string, object> value in (IReadOnlyDictionary<string, object>)values.GetValue(element.GetEntity(Schema.Lookup(guid))))
                            lines.Add(value.Key + "=" + value.Value);
                    }
                }
                return string.Join("\n", lines);
            }
        }

        public Element this[int id] => Document.GetElement(new ElementId(id));

        /// <summary>Queues the user's next PickObject answer.</summary>
        public TestModel Pick(int id)
        {
            UIDocument.Selection.Picks.Enqueue(new Reference(this[id]));
            return this;
        }

        /// <summary>Queues the user's next PickObjects answer.</summary>
        public TestModel PickMany(params int[] ids)
        {
            UIDocument.Selection.Picks.Enqueue(Array.ConvertAll(ids, id => new Reference(this[id])));
            return this;
        }

        public TestModel PickPoint(double x, double y, double z)
        {
            UIDocument.Selection.Picks.Enqueue(new XYZ(x, y, z));
            return this;
        }
    }
}
