/*
 * Extension methods that rebind, remove and read Revit parameters. TryGetParameter resolves a name
 * as a built-in parameter number, a GUID, or a plain name looked up through a per-document
 * name-to-GUID dictionary, checking the element and then its type. The GetParameterValue overloads
 * and ExtractParameterValue build on it to convert values by storage type. BindSharedParameter and
 * CollectParameterNames change the document's parameter bindings inside transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
	internal static partial class RevitExtensions
	{
		/// <summary>
		///		Restricts the binding of a shared parameter to the given categories
		///	</summary>
		public static bool BindSharedParameter(this Document document, string parameterName, IEnumerable<BuiltInCategory> builtInCategories)
		{
			// A parameter with no binding is an error here, not a false result.
			if (!TryFindBinding(document, parameterName, out Definition definition, out Binding existingBinding))
			{
				throw new ArgumentException("Can't add parameter " + parameterName + " as it does not exist!");
			}
			CategorySet categories = null;
			Binding binding = null;
			Category[] array = Array.Empty<Category>();
			// The replacement binding has the same kind as the existing one. If the binding is
			// neither kind, the category array stays empty, the length check matches and the
			// method returns false.
			if (existingBinding is InstanceBinding instanceBinding)
			{
				InstanceBinding newInstanceBinding = new InstanceBinding();
				categories = newInstanceBinding.Categories;
				binding = newInstanceBinding;
				array = instanceBinding.Categories.Cast<Category>().ToArray();
			}
			else if (existingBinding is TypeBinding typeBinding)
			{
				TypeBinding newTypeBinding = new TypeBinding();
				categories = newTypeBinding.Categories;
				binding = newTypeBinding;
				array = typeBinding.Categories.Cast<Category>().ToArray();
			}
			// Only categories that are already bound and also requested are kept, so requested
			// categories that are not yet bound are never added. For example, a binding to Walls,
			// Doors and Windows with Doors and Windows requested keeps those two and drops Walls;
			// if all three survive, nothing changes and false is returned.
			Category[] array2 = array.Where((Category c) => builtInCategories.Contains((BuiltInCategory)c.Id.IntegerValue)).ToArray();
			if (array2.Length == array.Length)
			{
				return false;
			}
			// If no category survives, succeeded stays false and the binding is left as it was
			// rather than emptied.
			bool succeeded = false;
			QueryHelpers.ForEach(array2, delegate(Category c)
			{
				categories.Insert(c);
				succeeded = true;
			});
			if (succeeded)
			{
				RunInTransaction(document, "Rebind parameter " + parameterName, delegate
				{
					document.ParameterBindings.ReInsert(definition, binding);
				});
			}
			return succeeded;
		}

		/// <summary>
		/// Removes the bindings of parameters whose name is listed exactly or contains one of the
		/// patterns, skipping excluded names. Returns the number of removals that succeeded.
		/// </summary>
		public static int CollectParameterNames(this Document document, IEnumerable<string> parameterNames = null, IEnumerable<string> namePatterns = null, IEnumerable<string> excludedNames = null)
		{
			if (parameterNames == null)
			{
				parameterNames = Array.Empty<string>();
			}
			if (namePatterns == null)
			{
				namePatterns = Array.Empty<string>();
			}
			if (excludedNames == null)
			{
				excludedNames = Array.Empty<string>();
			}
			// Exclusions alone select nothing, so the method returns 0 before any transaction is
			// opened.
			if (CollectionHelper.IsNullOrEmpty(parameterNames) && CollectionHelper.IsNullOrEmpty(namePatterns))
			{
				return 0;
			}
			// Matches are gathered first so that all removals run in one transaction.
			List<Definition> definitions = new List<Definition>();
			DefinitionBindingMapIterator iterator = document.ParameterBindings.ForwardIterator();
			iterator.Reset();
			while (iterator.MoveNext())
			{
				Definition definition = iterator.Key;
				if (!excludedNames.Contains(definition.Name))
				{
					// Patterns match case-sensitive substrings: "Fire" matches "Fire Rating" but
					// not "fire rating".
					if (parameterNames.Contains(definition.Name) || namePatterns.Any((string pattern) => definition.Name.Contains(pattern)))
					{
						definitions.Add(definition);
					}
				}
			}
			if (CollectionHelper.IsNullOrEmpty(definitions))
			{
				return 0;
			}
			int count = 0;
			RunInTransaction(document, "Remove Parameters", delegate
			{
				foreach (Definition definition in definitions)
				{
					if (document.ParameterBindings.Remove(definition))
					{
						count++;
					}
				}
			});
			// The same call supplies the name lookup in TryGetParameter when a document has no
			// entry yet.
			AddAllParameters(document, true);
			return count;
		}

		/// <summary>
		/// Outer key is the document key; inner maps a parameter name to its GUID.
		/// </summary>
		private static Dictionary<string, Dictionary<string, Guid>> DocumentParameterLookup => GuidsByGroupAndName;

		public static bool TryGetParameter(this Element element, string parameterName, out Parameter parameter, ParameterScope parameterScope = ParameterScope.All)
		{
			parameter = null;
			if (element == null || !element.IsValidObject || StringExtensions.IsNullOrEmpty(parameterName))
			{
				return false;
			}
			parameterName = NormalizeBuiltInParameterName(parameterName, out var builtInName);
			// Family documents are searched by name only, and the scope is ignored.
			if (element.Document.IsFamilyDocument)
			{
				parameter = element.LookupParameter(parameterName);
				return parameter != null;
			}
			BuiltInParameter builtInParameter = BuiltInParameter.INVALID;
			Guid guid = Guid.Empty;
			// An integer string is cast to BuiltInParameter. Any other string is tried as a GUID.
			// A plain name leaves both at INVALID and Empty.
			if (int.TryParse(parameterName, out var result))
			{
				TryGetBuiltInParameter((BuiltInParameter)result, out builtInParameter);
			}
			else
			{
				Guid.TryParse(parameterName, out guid);
			}
			if (parameterScope.HasFlag(ParameterScope.Instance))
			{
				if (builtInParameter != BuiltInParameter.INVALID)
				{
					parameter = element.get_Parameter(builtInParameter);
				}
				else if (guid != Guid.Empty)
				{
					parameter = element.get_Parameter(guid);
				}
				else
				{
					// The document's lookup is filled in on first use.
					if (!DocumentParameterLookup.TryGetValue(GetDocumentKey(element.Document), out var value))
					{
						value = AddAllParameters(element.Document, false);
					}
					if (value.TryGetValue(parameterName, out var value2))
					{
						parameter = element.get_Parameter(value2);
					}
					// If the GUID path gives nothing or a parameter without a value, a lookup by
					// name is tried, keeping the earlier result when that lookup returns null.
					if (parameter == null || !parameter.HasValue)
					{
						parameter = element.LookupParameter(parameterName) ?? parameter;
					}
				}
			}
			if (parameterScope.HasFlag(ParameterScope.Type))
			{
				// The type is consulted only when the instance gave no parameter with a value.
				// With Type scope alone, parameter is still null here.
				if ((parameter == null || !parameter.HasValue) && IsTypedObject(element.GetType()))
				{
					if (builtInParameter != BuiltInParameter.INVALID)
					{
						Parameter parameter2 = GetParameterFromType(element, builtInParameter);
						parameter = parameter2 ?? parameter;
					}
					else if (guid != Guid.Empty)
					{
						Parameter parameter3 = GetParameterFromType(element, guid);
						parameter = parameter3 ?? parameter;
					}
					else
					{
						ElementType elementType = GetElementType(element);
						Parameter parameter4 = elementType?.LookupParameter(parameterName);
						if (parameter4 != null)
						{
							parameter = parameter4;
						}
					}
				}
			}
			// The result can be true for a parameter that has no value.
			return parameter != null;
		}

		public static string ToDisplayString(this Parameter pi, bool formatWithUnits = true)
		{
			string text = pi.AsValueString();
			// The formatted text is used only when it is non-empty and units are wanted. Otherwise
			// the raw value is formatted by storage type.
			if (!StringExtensions.IsNullOrEmpty(text) & formatWithUnits)
			{
				return text;
			}
			StorageType storageType = pi.StorageType;
			switch (storageType)
			{
			case StorageType.Double:
			{
				double num2 = pi.AsDouble();
				return num2.ToString();
			}
			case StorageType.Integer:
				// Yes/no parameters become "True" for any nonzero value and "False" for 0. Other
				// integers, such as 5, give "5".
				if (ValueEqualityHelper.AreEqual(GetSpecType(pi), SpecTypeId.Boolean.YesNo))
				{
					if (pi.AsInteger() != 0)
					{
						return bool.TrueString;
					}
					return bool.FalseString;
				}
				int num = pi.AsInteger();
				return num.ToString();
			case StorageType.String:
				return pi.AsString();
			case StorageType.ElementId:
				return pi.AsValueString();
			default:
				return "";
			}
		}

		public static T GetParameterValue<T>(this Element element, string parameterName, T defaultValue = default(T), ParameterScope parameterScope = ParameterScope.All)
		{
			// Missing parameters and parameters with no value both yield defaultValue.
			if (!element.TryGetParameter(parameterName, out var parameter, parameterScope) || !parameter.HasValue)
			{
				return defaultValue;
			}
			return parameter.ExtractParameterValue<T>();
		}

		public static object GetParameterValue(this Element element, string parameterName, ParameterScope parameterScope = ParameterScope.All, bool asValueString = false)
		{
			// Unlike the generic overload, a parameter without a value is still read.
			if (!element.TryGetParameter(parameterName, out var parameter, parameterScope))
			{
				return null;
			}
			return parameter.ExtractParameterValue(asValueString);
		}

		public static T ExtractParameterValue<T>(this Parameter parameter)
		{
			// For bool, an integer above 0 gives true, so 1 gives true while 0 and -1 give false.
			// Any other T is unboxed directly and must match the storage type: a Double parameter
			// read as int throws InvalidCastException.
			return (T)((typeof(T) == typeof(bool)) ? (object)(parameter.ExtractParameterValue<int>() > 0) : parameter.ExtractParameterValue(false));
		}

		public static object ExtractParameterValue(this Parameter parameter, bool asValueString = false)
		{
			switch (parameter.StorageType)
			{
				case StorageType.Integer:
					return parameter.AsInteger();
				case StorageType.Double:
					return parameter.AsDouble();
				case StorageType.String:
					return parameter.AsString();
				case StorageType.ElementId:
					if (asValueString)
					{
						return parameter.AsValueString();
					}
					return parameter.AsElementId();
				default:
					// Any other storage type gives null.
					return null;
			}
		}
	}
}
