// Stand-in of the Revit API (the model file) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Reads and writes the stand-in's own model file, a JSON object:
    /// <code>
    /// { "title": "Sample", "metric": false, "workshared": false,
    ///   "categories": { "OST_PipeCurves": "Pipes" },                       // display names
    ///   "defaultTypes": { "ViewType3D": 40 },                               // ElementTypeGroup -> type id
    ///   "worksets": [ { "id": 1, "name": "Shared", "guid": "..." } ],
    ///   "conduitSizes": { "EMT": [ [ nominal, inner, outer ] ] },
    ///   "macros": { "Module1": [ "Macro1" ] },
    ///   "fabrication": { "layouts": [ "..." ], "conditions": [ "..." ], "customData": { "1": "Text" },
    ///                    "services": [ { "id": 1, "name": "Piping", "palettes": [ [
    ///                      { "name": "Pipe", "straight": true, "hanger": false, "connectors": 2, "conditions": [ "All" ],
    ///                        "confirm": [ false ], "partTypes": [ "Fitting" ] } ] ] } ] },
    ///   "elements": [ {
    ///     "id": 100, "class": "Pipe", "category": "OST_PipeCurves", "name": "Pipe 1",
    ///     "type": 30, "family": 20, "level": 10, "host": 5, "superComponent": 7, "assembly": 8, "group": 9, "ownerView": 3,
    ///     "point": [ x, y, z ], "rotation": 0, "curve": [ [ x, y, z ], [ x, y, z ] ], "box": [ [ min ], [ max ] ],
    ///     "elevation": 0, "active": true, "partType": "Elbow", "sheetNumber": "A1", "viewFamily": "ThreeDimensional", "width": 0.5, "shared": false,
    ///     "service": 1, "straight": true, "hanger": false, "rods": [ { "end": [ x, y, z ], "length": 1 } ], "domain": 0,
    ///     "serviceType": 0, "productListEntry": -1, "productList": [ "..." ], "insulationType": "...", "dimensions": { "Length": 1 }, "customData": { "1": "text" },
    ///     "link": "other.json",
    ///     "parameters": [ { "name": "Comments", "builtIn": "ALL_MODEL_FAMILY_NAME", "parameterTypeId": "InstanceLengthParam", "guid": "...", "spec": "Length",
    ///                       "storage": "Double", "value": 1.5, "readOnly": false } ],
    ///     "instanceParameters": [ ... ],                                   // a family symbol's template for its instances
    ///     "sizeTables": { "name": [ [ "header", "..." ], [ "value", "..." ] ] },
    ///     "connectors": [ { "id": 0, "end": 0, "origin": [ x, y, z ], "direction": [ x, y, z ], "domain": "DomainPiping",
    ///                       "shape": "Round", "radius": 0.1, "width": 0, "height": 0, "type": "End",
    ///                       "primary": true, "secondary": false, "connectedTo": [ [ 101, 0 ] ] } ],
    ///     "entities": [ { "schema": "guid", "name": "...", "vendor": "...", "values": { "Field": [ "String", "text" ] } } ]
    ///   } ] }
    /// </code>
    /// Lengths are in feet, angles in radians; a spec is a SpecTypeId member name.
    /// </summary>
    internal static class ModelFile
    {
        internal static Document Read(Application application, string path)
        {
            JObject model = JObject.Parse(File.ReadAllText(path));
            var document = new Document(application, Path.GetFullPath(path))
            {
                IsWorkshared = (bool?)model["workshared"] ?? false,
            };
            document.Title = (string)model["title"] ?? document.Title;
            document.Units.Metric = (bool?)model["metric"] ?? false;
            if ((bool?)model["metric"] == true)
                document.DisplayUnitSystem = DisplayUnit.METRIC;
            foreach (JProperty category in (model["categories"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                document.Categories.Add(category.Name).Name = (string)category.Value;
            foreach (JProperty type in (model["defaultTypes"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                document.DefaultTypes[ParseEnum<ElementTypeGroup>(type.Name)] = new ElementId((int)type.Value);
            foreach (JObject workset in Items(model["worksets"]))
                document.Worksets.Add(new Workset((int)workset["id"], (string)workset["name"], Guid.Parse((string)workset["guid"] ?? Guid.NewGuid().ToString()), WorksetKind.UserWorkset));
            foreach (JProperty standard in (model["conduitSizes"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                var sizes = new ConduitSizes();
                sizes.sizes.AddRange(standard.Value.Select(s => new ConduitSize((double)s[0], (double)s[1], (double)s[2])));
                document.ConduitSizeSettings.standards[standard.Name] = sizes;
            }
            ReadFabrication(document.FabricationConfiguration, model["fabrication"] as JObject);
            foreach (JProperty module in (model["macros"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                document.MacroModules[module.Name] = module.Value.Select(m => (string)m).ToList();

            var items = Items(model["elements"]).ToList();
            foreach (JObject item in items)
                document.AddElement(Create(document, item), (int)item["id"]);
            foreach (JObject item in items)
                Fill(document, document.GetElement(new ElementId((int)item["id"])), item, Path.GetDirectoryName(Path.GetFullPath(path)));
            foreach (JObject item in items)
                Connect(document, item);
            document.IsModified = false;
            return document;
        }

        private static IEnumerable<JObject> Items(JToken token) => (token as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>();

        private static T ParseEnum<T>(string text)
            where T : struct =>
            int.TryParse(text, out int number) ? (T)Enum.ToObject(typeof(T), number) : (T)Enum.Parse(typeof(T), text);

        private static XYZ Point(JToken token) => token == null ? null : new XYZ((double)token[0], (double)token[1], (double)token[2]);

        private static JArray Array(XYZ point) => new JArray(point.X, point.Y, point.Z);

        private static ElementId Id(JToken token) => token == null ? ElementId.InvalidElementId : new ElementId((int)token);

        // Only the DB namespaces are searched: under Mono, looking at the UI types would load WPF, and once a UI
        // type has failed to load (a ribbon button's image), GetTypes throws and names the types that did load.
        private static readonly Dictionary<string, Type> classes = LoadedTypes()
            .Where(t => t.Namespace != null && t.Namespace.StartsWith("Autodesk.Revit.DB") && typeof(Element).IsAssignableFrom(t) && !t.IsAbstract)
            .ToDictionary(t => t.Name);

        private static IEnumerable<Type> LoadedTypes()
        {
            try
            {
                return typeof(Element).Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(t => t != null);
            }
        }

        private static Element Create(Document document, JObject item)
        {
            string name = (string)item["class"] ?? nameof(Element);
            if (!classes.TryGetValue(name, out Type type))
                throw new InvalidDataException("The model file names an unknown element class: " + name);
            return (Element)Activator.CreateInstance(type, true);
        }

        /// <summary>Sets everything but the connections, once every element exists.</summary>
        private static void Fill(Document document, Element element, JObject item, string folder)
        {
            element.Name = (string)item["name"] ?? string.Empty;
            if (item["category"] != null)
                element.Category = document.Categories.Add((string)item["category"]);
            element.TypeId = Id(item["type"]);
            element.LevelId = Id(item["level"]);
            element.HostId = Id(item["host"]);
            element.AssemblyInstanceId = Id(item["assembly"]);
            element.GroupId = Id(item["group"]);
            element.OwnerViewId = Id(item["ownerView"]);
            if (item["point"] != null)
                element.Location = new LocationPoint(Point(item["point"]), (double?)item["rotation"] ?? 0) { Owner = element };
            if (item["curve"] != null)
                element.Location = new LocationCurve(Line.CreateBound(Point(item["curve"][0]), Point(item["curve"][1]))) { Owner = element };
            if (item["box"] != null)
                element.BoundingBox = new BoundingBoxXYZ { Min = Point(item["box"][0]), Max = Point(item["box"][1]) };
            foreach (JObject parameter in Items(item["parameters"]))
                element.AddParameter(ReadParameter(document, parameter));
            foreach (JObject entity in Items(item["entities"]))
                element.entities[Guid.Parse((string)entity["schema"])] = ReadEntity(entity);

            switch (element)
            {
                case FamilySymbol symbol:
                    symbol.FamilyId = Id(item["family"]);
                    symbol.IsActive = (bool?)item["active"] ?? false;
                    symbol.FamilyName = (document.GetElement(symbol.FamilyId) as Family)?.Name ?? string.Empty;
                    foreach (JObject parameter in Items(item["instanceParameters"]))
                        symbol.InstanceParameters.Add(ReadParameter(document, parameter));
                    break;
                case Family family:
                    foreach (JProperty table in (item["sizeTables"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                        family.sizeTables[table.Name] = new FamilySizeTable(table.Value.Select(row => row.Select(cell => (string)cell).ToArray()).ToList());
                    break;
                case Level level:
                    level.Elevation = (double?)item["elevation"] ?? 0;
                    break;
                case WallType wallType:
                    wallType.Width = (double?)item["width"] ?? 0;
                    break;
                case BasePoint basePoint:
                    basePoint.IsShared = (bool?)item["shared"] ?? false;
                    basePoint.Position = Point(item["point"]) ?? XYZ.Zero;
                    basePoint.SharedPosition = Point(item["sharedPoint"]) ?? XYZ.Zero;
                    break;
                case ViewSheet sheet:
                    sheet.SheetNumber = (string)item["sheetNumber"] ?? string.Empty;
                    break;
                case ViewFamilyType viewFamilyType when item["viewFamily"] != null:
                    viewFamilyType.ViewFamily = ParseEnum<ViewFamily>((string)item["viewFamily"]);
                    break;
                case FabricationPart part:
                    part.ServiceId = (int?)item["service"] ?? -1;
                    part.ServiceName = document.FabricationConfiguration.GetService(part.ServiceId)?.Name;
                    part.Straight = (bool?)item["straight"] ?? part.Location is LocationCurve;
                    part.Hanger = (bool?)item["hanger"] ?? false;
                    part.Domain = (ConnectorDomainType)((int?)item["domain"] ?? 0);
                    part.ServiceType = (int?)item["serviceType"] ?? 0;
                    part.ProductListEntry = (int?)item["productListEntry"] ?? -1;
                    part.ProductListEntries.AddRange((item["productList"] as JArray)?.Select(t => (string)t) ?? Enumerable.Empty<string>());
                    part.InsulationType = (string)item["insulationType"];
                    foreach (JProperty dimension in (item["dimensions"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                        part.Dimensions[dimension.Name] = (double)dimension.Value;
                    foreach (JProperty data in (item["customData"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                        part.CustomData[int.Parse(data.Name)] = ((JValue)data.Value).Value;
                    foreach (JObject rod in Items(item["rods"]))
                    {
                        part.RodEnds.Add(Point(rod["end"]));
                        part.RodLengths.Add((double?)rod["length"] ?? 0);
                    }
                    break;
                case RevitLinkInstance link when item["link"] != null:
                    link.LinkDocument = Read(document.Application, Path.Combine(folder, (string)item["link"]));
                    link.LinkDocument.IsLinked = true;
                    break;
            }
            if (element is View view && (bool?)item["active"] == true)
                document.ActiveView = view;
            if (element is FamilyInstance instance)
            {
                instance.SuperComponentId = Id(item["superComponent"]);
                if (item["connectors"] != null)
                {
                    instance.mepModel = item["partType"] != null
                        ? new MechanicalFitting(instance, ParseEnum<PartType>((string)item["partType"]))
                        : new MEPModel(instance);
                }
            }
            ConnectorManager connectors = element.ConnectorManagerOf();
            foreach (JObject connector in Items(item["connectors"]))
                connectors.connectors.Add(ReadConnector(element, connector));
        }

        private static Parameter ReadParameter(Document document, JObject item)
        {
            string name = (string)item["name"];
            var spec = new ForgeTypeId(item["spec"] == null ? string.Empty : "spec:" + (string)item["spec"]);
            JToken value = item["value"];
            StorageType storage = item["storage"] != null ? ParseEnum<StorageType>((string)item["storage"])
                : value?.Type == JTokenType.Integer ? StorageType.Integer
                : value?.Type == JTokenType.Float ? StorageType.Double
                : StorageType.String;
            InternalDefinition definition;
            if (item["builtIn"] != null)
            {
                var builtIn = ParseEnum<BuiltInParameter>((string)item["builtIn"]);
                definition = new InternalDefinition(name ?? builtIn.ToString(), spec, new ElementId(builtIn), builtIn, Guid.Empty);
                if (item["parameterTypeId"] != null)
                    definition.ParameterTypeId = new ForgeTypeId("parameter:" + (string)item["parameterTypeId"]);
            }
            else
            {
                Guid guid = item["guid"] == null ? Guid.Empty : Guid.Parse((string)item["guid"]);
                ParameterElement parameterElement = guid != Guid.Empty
                    ? SharedParameterElement.Lookup(document, guid)
                    : document.Elements.OfType<ParameterElement>().FirstOrDefault(p => !(p is SharedParameterElement) && p.Name == name);
                if (parameterElement == null)
                {
                    parameterElement = guid != Guid.Empty ? new SharedParameterElement { GuidValue = guid } : new ParameterElement();
                    parameterElement.Name = name;
                    parameterElement.DataType = spec;
                    document.AddElement(parameterElement);
                }
                definition = parameterElement.GetDefinition();
            }
            object stored = value == null || value.Type == JTokenType.Null ? null
                : storage == StorageType.Double ? (double)value
                : storage == StorageType.Integer ? (int)value
                : storage == StorageType.ElementId ? new ElementId((int)value)
                : (object)(string)value;
            return new Parameter(definition, storage, stored) { IsReadOnly = (bool?)item["readOnly"] ?? false };
        }

        private static Entity ReadEntity(JObject item)
        {
            Guid guid = Guid.Parse((string)item["schema"]);
            var values = (item["values"] as JObject)?.Properties().ToList() ?? new List<JProperty>();
            Schema schema = Schema.Lookup(guid);
            if (schema == null)
            {
                var builder = new SchemaBuilder(guid).SetSchemaName((string)item["name"] ?? "Schema").SetVendorId((string)item["vendor"] ?? string.Empty);
                foreach (JProperty field in values)
                    builder.AddSimpleField(field.Name, ValueType((string)field.Value[0]));
                schema = builder.Finish();
            }
            var entity = new Entity(schema);
            foreach (JProperty field in values)
                entity.Set(field.Name, field.Value[1].ToObject(ValueType((string)field.Value[0])));
            return entity;
        }

        private static readonly Type[] valueTypes = { typeof(string), typeof(int), typeof(short), typeof(double), typeof(float), typeof(bool), typeof(Guid), typeof(byte) };

        private static Type ValueType(string name) => valueTypes.FirstOrDefault(t => t.Name == name) ?? typeof(string);

        private static Connector ReadConnector(Element owner, JObject item)
        {
            // A curve's connector without an "end" sits on the curve end nearest its origin.
            int end = (int?)item["end"] ?? -1;
            if (item["end"] == null && owner.Location is LocationCurve curve && item["origin"] != null)
            {
                XYZ origin = Point(item["origin"]);
                end = curve.Curve.GetEndPoint(0).IsAlmostEqualTo(origin, 1e-6) ? 0 : curve.Curve.GetEndPoint(1).IsAlmostEqualTo(origin, 1e-6) ? 1 : -1;
            }
            var connector = new Connector(owner, (int?)item["id"] ?? 0, Point(item["origin"]), Point(item["direction"]))
            {
                CurveEnd = end,
                Domain = item["domain"] == null ? Domain.DomainUndefined : ParseEnum<Domain>((string)item["domain"]),
                Shape = item["shape"] == null ? ConnectorProfileType.Round : ParseEnum<ConnectorProfileType>((string)item["shape"]),
                ConnectorType = item["type"] == null ? ConnectorType.End : ParseEnum<ConnectorType>((string)item["type"]),
                Radius = (double?)item["radius"] ?? 0,
                Width = (double?)item["width"] ?? 0,
                Height = (double?)item["height"] ?? 0,
                IsPrimary = (bool?)item["primary"] ?? false,
                IsSecondary = (bool?)item["secondary"] ?? false,
                Description = (string)item["description"] ?? string.Empty,
            };
            return connector;
        }

        private static void Connect(Document document, JObject item)
        {
            Element element = document.GetElement(new ElementId((int)item["id"]));
            foreach (JObject connector in Items(item["connectors"]))
            {
                Connector from = element.ConnectorManagerOf().Lookup((int?)connector["id"] ?? 0);
                foreach (JToken target in (connector["connectedTo"] as JArray) ?? new JArray())
                {
                    Connector to = document.GetElement(new ElementId((int)target[0]))?.ConnectorManagerOf()?.Lookup((int)target[1]);
                    if (to != null)
                        from.ConnectTo(to);
                }
            }
        }

        private static void ReadFabrication(FabricationConfiguration configuration, JObject item)
        {
            if (item == null)
                return;
            configuration.layoutNames.AddRange((item["layouts"] as JArray)?.Select(t => (string)t) ?? Enumerable.Empty<string>());
            configuration.conditionNames.AddRange((item["conditions"] as JArray)?.Select(t => (string)t) ?? Enumerable.Empty<string>());
            foreach (JProperty data in (item["customData"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                configuration.customDataTypes[int.Parse(data.Name)] = ParseEnum<FabricationCustomDataType>((string)data.Value);
            foreach (JObject serviceItem in Items(item["services"]))
            {
                var service = new FabricationService((int)serviceItem["id"], (string)serviceItem["name"]);
                foreach (JArray palette in (serviceItem["palettes"] as JArray)?.OfType<JArray>() ?? Enumerable.Empty<JArray>())
                {
                    service.palettes.Add(Items(palette).Select(b =>
                    {
                        var button = new FabricationServiceButton(service, (string)b["name"])
                        {
                            IsStraight = (bool?)b["straight"] ?? false,
                            IsAHanger = (bool?)b["hanger"] ?? false,
                            ConnectorCount = (int?)b["connectors"] ?? 2,
                        };
                        button.conditions.AddRange((b["conditions"] as JArray)?.Select(t => (string)t) ?? Enumerable.Empty<string>());
                        button.needsConfirmation.AddRange((b["confirm"] as JArray)?.Select(t => (bool)t) ?? Enumerable.Empty<bool>());
                        button.PartTypes.AddRange((b["partTypes"] as JArray)?.Select(t => ParseEnum<FabricationPartType>((string)t)) ?? Enumerable.Empty<FabricationPartType>());
                        return button;
                    }).ToList());
                }
                configuration.services.Add(service);
            }
        }

        /// <summary>Copies an element with its parameters into another document (or the same one).</summary>
        internal static Element Copy(Element source, Document destination)
        {
            JObject item = WriteElement(source);
            Element copy = Create(destination, item);
            destination.AddElement(copy);
            Fill(destination, copy, item, Path.GetDirectoryName(source.Document.PathName) ?? string.Empty);
            return copy;
        }

        /// <summary>Writes the document's elements in the format that Read takes.</summary>
        internal static void Write(Document document, string path)
        {
            var model = new JObject
            {
                ["title"] = document.Title,
                ["metric"] = document.Units.Metric,
                ["workshared"] = document.IsWorkshared,
                ["elements"] = new JArray(document.Elements.Select(WriteElement)),
            };
            File.WriteAllText(path, model.ToString());
        }

        private static JObject WriteElement(Element element)
        {
            var item = new JObject
            {
                ["id"] = element.Id.IntegerValue,
                ["class"] = element.GetType().Name,
                ["name"] = element.Name,
            };
            if (element.Category != null)
                item["category"] = element.Category.Id.IntegerValue.ToString();
            void Id(string key, ElementId id)
            {
                if (id != ElementId.InvalidElementId)
                    item[key] = id.IntegerValue;
            }
            Id("type", element.TypeId);
            Id("level", element.LevelId);
            Id("host", element.HostId);
            Id("assembly", element.AssemblyInstanceId);
            Id("group", element.GroupId);
            Id("ownerView", element.OwnerViewId);
            if (element.Location is LocationPoint point)
            {
                item["point"] = Array(point.Point);
                item["rotation"] = point.Rotation;
            }
            if (element.Location is LocationCurve curve)
                item["curve"] = new JArray(Array(curve.Curve.GetEndPoint(0)), Array(curve.Curve.GetEndPoint(1)));
            if (element.BoundingBox != null)
                item["box"] = new JArray(Array(element.BoundingBox.Min), Array(element.BoundingBox.Max));
            item["parameters"] = new JArray(element.parameterList.Select(WriteParameter));
            item["entities"] = new JArray(element.entities.Values.Select(entity => new JObject
            {
                ["schema"] = entity.Schema.GUID.ToString(),
                ["name"] = entity.Schema.SchemaName,
                ["vendor"] = entity.Schema.VendorId,
                ["values"] = new JObject(entity.Values.Where(v => v.Value != null && valueTypes.Contains(v.Value.GetType()))
                    .Select(v => new JProperty(v.Key, new JArray(v.Value.GetType().Name, JToken.FromObject(v.Value))))),
            }));
            if (element is FamilySymbol symbol)
            {
                Id("family", symbol.FamilyId);
                item["active"] = symbol.IsActive;
                item["instanceParameters"] = new JArray(symbol.InstanceParameters.Select(WriteParameter));
            }
            if (element is Level level)
                item["elevation"] = level.Elevation;
            if (element is ViewSheet sheet)
                item["sheetNumber"] = sheet.SheetNumber;
            if (element is FamilyInstance instance)
                Id("superComponent", instance.SuperComponentId);
            if (element is FamilyInstance { MEPModel: MechanicalFitting fitting })
                item["partType"] = fitting.PartType.ToString();
            ConnectorManager connectors = element.ConnectorManagerOf();
            if (connectors != null)
            {
                item["connectors"] = new JArray(connectors.connectors.Select(c => new JObject
                {
                    ["id"] = c.Id,
                    ["end"] = c.CurveEnd,
                    ["origin"] = Array(c.Origin),
                    ["direction"] = Array(c.CoordinateSystem.BasisZ),
                    ["domain"] = c.Domain.ToString(),
                    ["shape"] = c.Shape.ToString(),
                    ["radius"] = c.Radius,
                    ["width"] = c.Width,
                    ["height"] = c.Height,
                    ["connectedTo"] = new JArray(c.AllRefs.Cast<Connector>().Select(r => new JArray(r.Owner.Id.IntegerValue, r.Id))),
                }));
            }
            return item;
        }

        private static JObject WriteParameter(Parameter parameter)
        {
            var item = new JObject
            {
                ["name"] = parameter.Definition.Name,
                ["storage"] = parameter.StorageType.ToString(),
                ["readOnly"] = parameter.IsReadOnly,
            };
            if (parameter.Definition.GetDataType().TypeId.StartsWith("spec:"))
                item["spec"] = parameter.Definition.GetDataType().TypeId.Substring(5);
            if (parameter.Definition is InternalDefinition { BuiltInParameter: var builtIn } && builtIn != BuiltInParameter.INVALID)
                item["builtIn"] = ((int)builtIn).ToString();
            if (parameter.IsShared)
                item["guid"] = parameter.GUID.ToString();
            item["value"] = parameter.Value is ElementId id ? new JValue(id.IntegerValue) : new JValue(parameter.Value);
            return item;
        }
    }
}
