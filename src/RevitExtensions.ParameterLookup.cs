/*
 * Extension methods that read Revit parameter data: they fill a text template with parameter
 * values from a set of elements, rewrite and split text items, and find parameters by built-in id,
 * element id or GUID. Template work splits text with SplitItems and hands each item to a small
 * state object (a collector or a resolver) whose methods the LINQ pipelines call. Parameter
 * lookups go through GetElementType before reading the parameter, and the data-type and unit
 * helpers share one InstanceHolder319 step on the definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal static partial class RevitExtensions
	{
		/// <summary>
		/// Fills the template from the parameters of the given elements. The collector holds the
		/// options, the gathered values and the output builder, and its methods are the callbacks
		/// of the two ForEach passes, so its fields must be set before each pass runs.
		/// </summary>
		public static string GetParameterValues( this IEnumerable<Element> elements, String template, Func<Parameter, bool> filter = null, ParameterScope scope = ParameterScope.All, bool formatWithUnits = true)
		{
			var collector = new RevitExtensions.ParameterCollector();
			collector.elements = elements;
			collector.scope = scope;
			collector.filter = filter;
			collector.formatWithUnits = formatWithUnits;
			// With no filter given, a shared predicate from DelegateCache is used. It is created
			// on the first call and stored, so later calls reuse the same delegate.
			if ( collector.filter == null )
			{
				RevitExtensions.ParameterCollector target = collector;
				Func<Parameter, bool> func = RevitExtensions.DelegateCache.ParameterIsValid;
				if ( func == null )
				{
					func = new Func<Parameter, bool>(RevitExtensions.DelegateCache.Instance.HasNonZeroValue);
					RevitExtensions.DelegateCache.ParameterIsValid = func;
				}
				target.filter = func;
			}
			collector.values = ValueHolder069.Invoke();
			// First pass: template items that pass the IsNamedString predicate are handed to
			// CollectParameter, which adds entries to collector.values.
			QueryHelpers.ForEach<String>( ( (IEnumerable<String>)SplitItems( template ) ).Where( RevitExtensions.DelegateCache.StringIsValidB ?? ( RevitExtensions.DelegateCache.StringIsValidB = new Func<String, bool>( RevitExtensions.DelegateCache.Instance.IsNamedString ) ) ), new Action<String>( collector.CollectParameter ) );
			collector.builder = ObjectHolder082.Invoke( template );
			// Second pass: the gathered tuples are grouped by the key delegate, each group becomes
			// one tuple, and AppendValue writes it into the builder made from the template.
			QueryHelpers.ForEach<ValueTuple<String, String>>( ( (IEnumerable<ValueTuple<String, String>>)collector.values ).GroupBy( RevitExtensions.DelegateCache.TupleToString ?? ( RevitExtensions.DelegateCache.TupleToString = new Func<ValueTuple<String, String>, String>( RevitExtensions.DelegateCache.Instance.GetFirstItem ) ) )
					.Select( RevitExtensions.DelegateCache.GroupToTuple ?? ( RevitExtensions.DelegateCache.GroupToTuple = new Func<IGrouping<String, ValueTuple<String, String>>, ValueTuple<String, String>>( RevitExtensions.DelegateCache.Instance.GetGroupFirst ) ) ),
				new Action<ValueTuple<String, String>>( collector.AppendValue ) );
			// The built text, a bracketed string and an empty string go through InstanceHolder1336
			// to give the result.
			return InstanceHolder1336.Invoke( collector.builder.ToString(), EncloseInBrackets( ParameterIds.ReadString( 173426 ) ), "" );
		}

		/// <summary>
		/// Copies text character by character, using character codes from ConstantTable. A marker
		/// character whose next character is not the excluded code copies the run up to the index
		/// from TryFindDelimiter. One other code is dropped, and every other character is kept.
		/// </summary>
		public static string UnescapeText( this String text )
		{
			var b = new StringBuilder();
			
			int num = ConstantTable.ReadInt32(42380);
			while (num < text.Length)
			{
				char c = text[num];
				// The lookahead is null near the end of the text, so the marker check fails there
				// and no run is copied.
				char? array = (num < text.Length - ConstantTable.ReadInt32(42384)) ? new char?(text[num + ConstantTable.ReadInt32(42388)]) : null;
				if (c == ConstantTable.ReadInt32(42392))
				{
					char? array2 = array;
					int? num2 = (array2 != null) ? new int?((int)array2.GetValueOrDefault()) : null;
					int? num3 = num2;
					int num4 = ConstantTable.ReadInt32(42396);
					if (!(num3.GetValueOrDefault() == num4 & num3 != null))
					{
						int num5;
						if (TryFindDelimiter(text, num, out num5))
						{
							while (num < num5)
							{
								StringBuilder stringBuilder = b.Append(text[num]);
								num += ConstantTable.ReadInt32(42400);
							}
							// Steps back so that the shared increment below lands exactly on the
							// delimiter index.
							num -= ConstantTable.ReadInt32(42404);
						}
					}
				}
				else if (c != ConstantTable.ReadInt32(42408))
				{
					StringBuilder stringBuilder2 = b.Append(c);
				}
				num += ConstantTable.ReadInt32(42412);
			}
			return b.ToString();
		}

		public static bool ContainsDelimiter( this String text )
		{
			String value = text;
			char  c = (char)ConstantTable.ReadInt32(42416);
			
			return	value.Contains( c.ToString() ) ;
		}
		
		/// <summary>
		/// Gives back the text unchanged with a null prefix when ContainsDelimiter is false.
		/// Otherwise it splits with a bounded count and passes two of the parts through
		/// StaticInstanceHolder080 as the prefix and the rest.
		/// </summary>
		private static string SplitAtDelimiter( this String text, out String prefix )
		{
			prefix = (String)null;
			
			if ( ContainsDelimiter(text))
			{
				string   m = text;
				char [] o = CharArrayFactory.CreateArray( ConstantTable.ReadInt32(42420) );
				o[ ConstantTable.ReadInt32(42424) ] = ( char )ConstantTable.ReadInt32(42428);
				String[] b = m.Split(o, ConstantTable.ReadInt32(42432));
				
				prefix = StaticInstanceHolder080.Invoke( b[ConstantTable.ReadInt32(42436)] );
				text = StaticInstanceHolder080.Invoke( b[ConstantTable.ReadInt32(42440)] );
			}
			return text;
		}

		/// <summary>
		/// Splits the text into items, passes each through the resolver, which holds the lookup
		/// flag and the document, and joins the results with no separator.
		/// </summary>
		public static string ResolveParameterNames( this String text, bool useSharedLookup, Document document )
		{
			var resolver = new RevitExtensions.ParameterNameResolver();
			resolver.useSharedLookup = useSharedLookup;
			resolver.document = document;
			return QueryHelpers.Join( ( (IEnumerable<String>)SplitItems( text ) ).Select( new Func<String, String>( resolver.ResolveParameterName ) ), "" );
		}

		public static string GetStorageTypeName( this StorageType storageType )
		{
			// The offset moves the enum value onto the cases 0 to 3. Any other storage type gives
			// an empty string.
			switch ((int)storageType - ConstantTable.ReadInt32(42444))
			{
			case 0:
				return Holder1018.Invoke();
			case 1:
				return SingletonHolder1119.Invoke();
			case 2:
				return RebarMapper.Invoke();
			case 3:
				return SentinelHolder05.Invoke();
			}
			return "";
		}

		public static ParameterElement FindParameterElement( this Document document, String name )
		{
			var matcher = new RevitExtensions.TextHolder();
			matcher.text = name;
			// Scans every ParameterElement in the document and gives the first that
			// TextHolder.IsNameMatch accepts, or null if none match.
			return new FilteredElementCollector( document ).OfClass( typeof( ParameterElement ) ).Cast<ParameterElement>().FirstOrDefault( new Func<ParameterElement, bool>( matcher.IsNameMatch ) );
		}

		public static Parameter GetParameter( this Element element, BuiltInParameter parameterId )
		{
			if ( element == null ) return (Parameter)null;
			// The parameter is read from the element GetElementType returns, not from the element
			// passed in.
			return GetElementType( element ).get_Parameter( parameterId );
		}
		
		public static Parameter GetParameter( this Element element, ElementId parameterId )
		{
			if ( element == null ) return (Parameter)null;
			return FindParameterById( ( Element )GetElementType( element ), parameterId );
		}
		
		public static Parameter GetParameter( this Element element, Guid parameterId )
		{
			if ( element == null ) return (Parameter)null;
			return GetElementType( element ).get_Parameter( parameterId );
		}

		/// <summary>
		/// Built-in ids are read directly. Any other id must resolve in the element's document to a
		/// ParameterElement, whose definition is then used. Otherwise the result is null.
		/// </summary>
		public static Parameter FindParameterById( this Element element, ElementId parameterId )
		{
			BuiltInParameter builtInParameter;
			if ( IsBuiltInParameter( parameterId, out builtInParameter ) ) return element.get_Parameter( builtInParameter );
			
			ParameterElement parameterElement = element.Document.GetElement( parameterId ) as ParameterElement;
			
			if ( parameterElement != null ) return element.get_Parameter( parameterElement.GetDefinition() );
			
			return null;
		}
		
		public static ParameterSpec GetDataTypeId( this Parameter parameter )
		{
			return GetDataTypeId( parameter.Definition );
		}
		
		/// <summary>
		/// Both the spec and unit helpers start from InstanceHolder319 on the definition, and each
		/// then converts that value with its own converter.
		/// </summary>
		public static ParameterSpec GetDataTypeId( this Definition definition )
		{
			return ForgeTypeIdConverter.ToSpecTypeId( InstanceHolder319.Invoke( definition ) );
		}
		
		public static UnitSettings GetUnitTypeId( this Parameter parameter )
		{
			return GetUnitTypeId( parameter.Definition );
		}
		
		public static UnitSettings GetUnitTypeId( this Definition definition )
		{
			return ForgeTypeResolver.ResolveForgeTypeId( InstanceHolder319.Invoke( definition ) );
		}
	}
}
