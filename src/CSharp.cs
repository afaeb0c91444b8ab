// ReSharper disable CheckNamespace
// ReSharper disable NotAccessedField.Local
// ReSharper disable FieldCanBeMadeReadOnly.Local
// ReSharper disable EventNeverInvoked.Global
// ReSharper disable InheritdocConsiderUsage
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
#pragma warning disable 0067, 0168, 0169, 0219, 0414

namespace alleBex
{
    /// <summary>
    /// Declares 134 small sealed classes. Each class builds one object of its own type in a static
    /// readonly field named Instance, Shared or both. Some classes add one-line static helpers that
    /// forward to a library or program member: setting a control's text, reading Revit results,
    /// creating a Revit external event, comparing objects and reading dictionary entries. The
    /// helpers are static and never touch the stored objects, and no class calls another. Callers
    /// therefore face no required order of calls and no mutable state shared between classes.
    /// </summary>
    internal sealed class ContextHolder001
    {
        /// <summary>
        /// The runtime creates this object once, during type initialization, and the readonly
        /// modifier stops the field from being reassigned. Protected internal on a sealed class
        /// reaches no further than internal, because no subclass can exist. The class keeps its
        /// implicit public constructor, so other code can still create more objects of this type.
        /// </summary>
        protected internal static readonly ContextHolder001
            Instance
                = new ContextHolder001();
    }

    internal sealed class ContextHolder002
    {
        /// <summary>
        /// Shared plays the same part that Instance plays in other classes: it is one object built
        /// at type initialization and never replaced. Every read returns the same reference, so
        /// identity comparisons against it hold.
        /// </summary>
        internal static readonly ContextHolder002 Shared
            = new ContextHolder002();
    }

    internal sealed class ContextHolder003
    {
        protected internal static readonly ContextHolder003
            Instance
                = new ContextHolder003();
    }

    internal sealed class ContextHolder004
    {
        protected internal static readonly ContextHolder004
            Instance
                = new ContextHolder004();
    }

    internal sealed class ContextHolder005
    {
        /// <summary>
        /// No static constructor is declared, so the runtime may build this object at any point
        /// before the field is first read, not exactly when the class is first used.
        /// </summary>
        internal static readonly ContextHolder005 Shared
            = new ContextHolder005();
    }

    internal sealed class ContextHolder006
    {
        protected internal static readonly ContextHolder006
            Instance
                = new ContextHolder006();
    }

    internal sealed class ContextHolder007
    {
        internal static readonly ContextHolder007 Shared
            = new ContextHolder007();
    }

    internal sealed class ContextHolder008
    {
        internal static readonly ContextHolder008 Shared
            = new ContextHolder008();
    }

    internal sealed class ContextHolder009
    {
        internal static readonly ContextHolder009 Shared
            = new ContextHolder009();
    }

    internal sealed class ContextHolder010
    {
        protected internal static readonly ContextHolder010
            Instance
                = new ContextHolder010();

        /// <summary>
        /// Runs the delegate at once on the calling thread and returns only after it finishes. Any
        /// exception the action throws reaches the caller unchanged, and a null action throws
        /// NullReferenceException. Example: Invoke&lt;int&gt;(x =&gt; total += x, 5) has added 5 to
        /// total by the time Invoke returns.
        /// </summary>
        internal static void Invoke<T>(global::System.Action<T> action, T argument) => action(argument);
    }

    internal sealed class ContextHolder011
    {
        protected internal static readonly ContextHolder011
            Instance
                = new ContextHolder011();
    }

    internal sealed class ContextHolder012
    {
        protected internal static readonly ContextHolder012
            Instance
                = new ContextHolder012();
    }

    internal sealed class ContextHolder013
    {
        protected internal static readonly ContextHolder013
            Instance
                = new ContextHolder013();

        /// <summary>
        /// Forwards to the collection's own Contains, so equality follows that collection's rules
        /// rather than a fixed comparer. Example: a HashSet&lt;string&gt; built with
        /// StringComparer.OrdinalIgnoreCase and holding "Pipe" makes Contains(set, "PIPE") true. A
        /// List&lt;string&gt; holding "Pipe" gives false, because List uses the default
        /// case-sensitive comparison.
        /// </summary>
        internal static bool Contains<T>(global::System.Collections.Generic.ICollection<T> collection, T item) => collection.Contains(item);
    }

    internal sealed class ContextHolder014
    {
        /// <summary>
        /// Readonly blocks reassignment of the field, not changes inside the object, but this type
        /// declares no fields that could change.
        /// </summary>
        internal static readonly ContextHolder014 Shared
            = new ContextHolder014();
    }

    internal sealed partial class ContextHolder015
    {
        internal static readonly ContextHolder015 Shared
            = new ContextHolder015();
    }

    internal sealed class ContextHolder016
    {
        internal static readonly ContextHolder016 Shared
            = new ContextHolder016();
    }

    internal sealed class ContextHolder017
    {
        protected internal static readonly ContextHolder017
            Instance
                = new ContextHolder017();

        /// <summary>
        /// Returns Title exactly as the item reports it, with no trimming and no null replacement,
        /// so a null Title comes back as null. A null item throws NullReferenceException.
        /// </summary>
        internal static string Invoke(ICommandItem item) => item.Title;
    }

    internal sealed class ContextHolder018
    {
        internal static readonly ContextHolder018 Shared
            = new ContextHolder018();
    }

    internal sealed class ContextHolder019
    {
        internal static readonly ContextHolder019 Shared
            = new ContextHolder019();
    }

    internal sealed partial class ContextHolder020
    {
        /// <summary>
        /// This class holds two separate objects, because Instance and Shared each make their own
        /// constructor call. ReferenceEquals(Instance, Shared) is false, so code that compares
        /// references must stick to one of the two fields.
        /// </summary>
        protected internal static readonly ContextHolder020
            Instance
                = new ContextHolder020();

        /// <summary>
        /// Static field initializers run in textual order, so this object is constructed after
        /// Instance.
        /// </summary>
        internal static readonly ContextHolder020 Shared
            = new ContextHolder020();
    }

    internal sealed class ContextHolder021
    {
        internal static readonly ContextHolder021 Shared
            = new ContextHolder021();
    }

    internal sealed class ContextHolder022
    {
        protected internal static readonly ContextHolder022
            Instance
                = new ContextHolder022();

        /// <summary>
        /// As in ContextHolder020, this is a second object distinct from Instance, not an alias for
        /// it.
        /// </summary>
        internal static readonly ContextHolder022 Shared
            = new ContextHolder022();
    }

    internal sealed class ContextHolder023
    {
        protected internal static readonly ContextHolder023
            Instance
                = new ContextHolder023();
    }

    internal sealed class ContextHolder024
    {
        internal static readonly ContextHolder024 Shared
            = new ContextHolder024();
    }

    internal sealed class ContextHolder025
    {
        internal static readonly ContextHolder025 Shared
            = new ContextHolder025();
    }

    internal sealed class ContextHolder026
    {
        protected internal static readonly ContextHolder026
            Instance
                = new ContextHolder026();
    }

    internal sealed class ContextHolder027
    {
        protected internal static readonly ContextHolder027
            Instance
                = new ContextHolder027();
    }

    internal sealed class ContextHolder028
    {
        internal static readonly ContextHolder028 Shared
            = new ContextHolder028();
    }

    internal sealed class ContextHolder029
    {
        internal static readonly ContextHolder029 Shared
            = new ContextHolder029();
    }

    internal sealed class ContextHolder030
    {
        internal static readonly ContextHolder030 Shared
            = new ContextHolder030();
    }

    internal sealed class ContextHolder031
    {
        protected internal static readonly ContextHolder031
            Instance
                = new ContextHolder031();
    }

    internal sealed class ContextHolder032
    {
        protected internal static readonly ContextHolder032
            Instance
                = new ContextHolder032();
    }

    internal sealed class ContextHolder033
    {
        internal static readonly ContextHolder033 Shared
            = new ContextHolder033();
    }

    internal sealed class ContextHolder034
    {
        protected internal static readonly ContextHolder034
            Instance
                = new ContextHolder034();

        /// <summary>
        /// Assigns the text to the control's Text property. All four methods of this class have the
        /// same body, so each gives the same result. Windows Forms controls are meant to be changed
        /// on the thread that created their handle, so a caller on another thread must marshal, for
        /// example through Control.Invoke, before calling any of them.
        /// </summary>
        internal static void Invoke(global::System.Windows.Forms.Control control, string text) => control.Text = text;

        internal static void Execute(global::System.Windows.Forms.Control control, string text) => control.Text = text;

        internal static void Call(global::System.Windows.Forms.Control control, string text) => control.Text = text;

        internal static void SetText(global::System.Windows.Forms.Control control, string text) => control.Text = text;
    }

    internal sealed class ContextHolder035
    {
        internal static readonly ContextHolder035 Shared
            = new ContextHolder035();
    }

    internal sealed class ContextHolder036
    {
        internal static readonly ContextHolder036 Shared
            = new ContextHolder036();
    }

    internal sealed class ContextHolder037
    {
        internal static readonly ContextHolder037 Shared
            = new ContextHolder037();
    }

    internal sealed class ContextHolder038
    {
        protected internal static readonly ContextHolder038
            Instance
                = new ContextHolder038();
    }

    internal sealed class ContextHolder039
    {
        protected internal static readonly ContextHolder039
            Instance
                = new ContextHolder039();
    }

    internal sealed class ContextHolder040
    {
        internal static readonly ContextHolder040 Shared
            = new ContextHolder040();
    }

    internal sealed class ContextHolder041
    {
        protected internal static readonly ContextHolder041
            Instance
                = new ContextHolder041();

        /// <summary>
        /// Reads AlignmentBasis from the preferences object without checking it, so whatever value
        /// the object holds is returned. A null settings argument throws NullReferenceException.
        /// </summary>
        internal static global::alleBex.Core.Revit.RunAlignment.AlignmentBasis Invoke(global::alleBex.Core.Revit.RunAlignment.AlignmentAndSpacingPreferences settings) => settings.AlignmentBasis;
    }

    internal sealed class ContextHolder042
    {
        internal static readonly ContextHolder042 Shared
            = new ContextHolder042();
    }

    internal sealed class ContextHolder043
    {
        protected internal static readonly ContextHolder043
            Instance
                = new ContextHolder043();
    }

    internal sealed class ContextHolder044
    {
        /// <summary>
        /// Instance and the Shared field below are two distinct objects of this class, and Instance
        /// is created first because it comes first in the text.
        /// </summary>
        protected internal static readonly ContextHolder044
                Instance
            = new ContextHolder044();

        internal static readonly ContextHolder044 Shared
            = new ContextHolder044();
    }

    internal sealed class ContextHolder045
    {
        internal static readonly ContextHolder045 Shared
            = new ContextHolder045();
    }

    internal sealed class ContextHolder046
    {
        internal static readonly ContextHolder046 Shared
            = new ContextHolder046();

        /// <summary>
        /// Each call returns a new, independent StringReader positioned at the start of the string,
        /// and the caller owns it and may dispose it. Example: on Create("a\nb"), ReadLine returns
        /// "a", then "b", then null. A null text throws ArgumentNullException from the StringReader
        /// constructor.
        /// </summary>
        internal static global::System.IO.StringReader Create(string text) => new global::System.IO.StringReader(text);
    }

    internal sealed class ContextHolder047
    {
        protected internal static readonly ContextHolder047
            Instance
                = new ContextHolder047();
    }

    internal sealed class ContextHolder048
    {
        internal static readonly ContextHolder048 Shared
            = new ContextHolder048();
    }

    internal sealed class ContextHolder049
    {
        internal static readonly ContextHolder049 Shared
            = new ContextHolder049();
    }

    internal sealed class ContextHolder050
    {
        internal static readonly ContextHolder050 Shared
            = new ContextHolder050();
    }

    internal sealed class ContextHolder051
    {
        /// <summary>
        /// Reads of this field from several threads at once still yield one object, because the
        /// runtime runs a type's static initializers only once.
        /// </summary>
        protected internal static readonly ContextHolder051
            Instance
                = new ContextHolder051();
    }

    internal sealed class ContextHolder052
    {
        protected internal static readonly ContextHolder052
            Instance
                = new ContextHolder052();
    }

    internal sealed class ContextHolder053
    {
        protected internal static readonly ContextHolder053
            Instance
                = new ContextHolder053();
    }

    internal sealed class ContextHolder054
    {
        protected internal static readonly ContextHolder054
            Instance
                = new ContextHolder054();
    }

    internal sealed class ContextHolder055
    {
        protected internal static readonly ContextHolder055
            Instance
                = new ContextHolder055();
    }

    internal sealed class ContextHolder056
    {
        internal static readonly ContextHolder056 Shared
            = new ContextHolder056();
    }

    internal sealed class ContextHolder057
    {
        internal static readonly ContextHolder057 Shared
            = new ContextHolder057();
    }

    internal sealed class ContextHolder058
    {
        internal static readonly ContextHolder058 Shared
            = new ContextHolder058();
    }

    internal sealed class ContextHolder059
    {
        internal static readonly ContextHolder059 Shared
            = new ContextHolder059();
    }

    internal sealed class ContextHolder060
    {
        protected internal static readonly ContextHolder060
            Instance
                = new ContextHolder060();
    }

    internal sealed class ContextHolder061
    {
        internal static readonly ContextHolder061 Shared
            = new ContextHolder061();
    }

    internal sealed class ContextHolder062
    {
        protected internal static readonly ContextHolder062
            Instance
                = new ContextHolder062();
    }

    internal sealed class ContextHolder063
    {
        internal static readonly ContextHolder063 Shared
            = new ContextHolder063();
    }

    internal sealed class ContextHolder064
    {
        internal static readonly ContextHolder064 Shared
            = new ContextHolder064();

        /// <summary>
        /// Returns the ElectricalPower member of ParameterSpec on every call, with no input and no
        /// state.
        /// </summary>
        internal static ParameterSpec GetValue() => ParameterSpec.ElectricalPower;
    }

    internal sealed class ContextHolder065
    {
        internal static readonly ContextHolder065 Shared
            = new ContextHolder065();
    }

    internal sealed class ContextHolder066
    {
        internal static readonly ContextHolder066 Shared
            = new ContextHolder066();

        /// <summary>
        /// Uses object.Equals, so two nulls are equal and a null against a non-null is unequal;
        /// otherwise first.Equals(second) decides. Value types arrive boxed, so Invoke(1, 1) is
        /// true even though the two boxes differ. Invoke(1, 1L) is false, because Int32.Equals
        /// rejects an Int64.
        /// </summary>
        internal static bool Invoke(object first, object second) => object.Equals(first, second);
    }

    internal sealed class ContextHolder067
    {
        internal static readonly ContextHolder067 Shared
            = new ContextHolder067();
    }

    internal sealed class ContextHolder068
    {
        internal static readonly ContextHolder068 Shared
            = new ContextHolder068();
    }

    internal sealed class ContextHolder069
    {
        protected internal static readonly ContextHolder069
            Instance
                = new ContextHolder069();
    }

    internal sealed class ContextHolder070
    {
        protected internal static readonly ContextHolder070
            Instance
                = new ContextHolder070();
    }

    internal sealed class ContextHolder071
    {
        protected internal static readonly ContextHolder071
            Instance
                = new ContextHolder071();
    }

    internal sealed class ContextHolder072
    {
        protected internal static readonly ContextHolder072
            Instance
                = new ContextHolder072();
    }

    internal sealed class ContextHolder073
    {
        protected internal static readonly ContextHolder073
            Instance
                = new ContextHolder073();
    }

    internal sealed class ContextHolder074
    {
        internal static readonly ContextHolder074 Shared
            = new ContextHolder074();
    }

    internal sealed class ContextHolder075
    {
        protected internal static readonly ContextHolder075
            Instance
                = new ContextHolder075();
    }

    internal sealed class ContextHolder076
    {
        protected internal static readonly ContextHolder076
            Instance
                = new ContextHolder076();
    }

    internal sealed class ContextHolder077
    {
        protected internal static readonly ContextHolder077
            Instance
                = new ContextHolder077();
    }

    internal sealed class ContextHolder078
    {
        protected internal static readonly ContextHolder078
            Instance
                = new ContextHolder078();

        /// <summary>
        /// Sets whether the 3D view's section box is active. This changes the Revit document, so
        /// the call must run inside an open transaction, and outside one the Revit API throws.
        /// </summary>
        internal static void Invoke(global::Autodesk.Revit.DB.View3D view, bool active) => view.IsSectionBoxActive = active;
    }

    internal sealed class ContextHolder079
    {
        protected internal static readonly ContextHolder079
            Instance
                = new ContextHolder079();

        /// <summary>
        /// This is a second object, distinct from Instance. It is created after Instance because
        /// static initializers follow textual order.
        /// </summary>
        internal static readonly ContextHolder079 Shared
            = new ContextHolder079();

        /// <summary>
        /// Returns the point held by the intersection result. The next two methods have the same
        /// body and give the same point, and a null result throws NullReferenceException in all
        /// three.
        /// </summary>
        internal static global::Autodesk.Revit.DB.XYZ Invoke(global::Autodesk.Revit.DB.IntersectionResult result) => result.XYZPoint;

        internal static global::Autodesk.Revit.DB.XYZ Get(global::Autodesk.Revit.DB.IntersectionResult result) => result.XYZPoint;

        internal static global::Autodesk.Revit.DB.XYZ Call(global::Autodesk.Revit.DB.IntersectionResult result) => result.XYZPoint;
    }

    internal sealed class ContextHolder080
    {
        protected internal static readonly ContextHolder080
            Instance
                = new ContextHolder080();
    }

    internal sealed class ContextHolder081
    {
        internal static readonly ContextHolder081 Shared
            = new ContextHolder081();
    }

    internal sealed class ContextHolder082
    {
        internal static readonly ContextHolder082 Shared
            = new ContextHolder082();
    }

    internal sealed class ContextHolder083
    {
        internal static readonly ContextHolder083 Shared
            = new ContextHolder083();
    }

    internal sealed class ContextHolder084
    {
        protected internal static readonly ContextHolder084
            Instance
                = new ContextHolder084();
    }

    internal sealed class ContextHolder085
    {
        internal static readonly ContextHolder085 Shared
            = new ContextHolder085();
    }

    internal sealed class ContextHolder086
    {
        protected internal static readonly ContextHolder086
            Instance
                = new ContextHolder086();
    }

    internal sealed class ContextHolder087
    {
        internal static readonly ContextHolder087 Shared
            = new ContextHolder087();
    }

    internal sealed class ContextHolder088
    {
        internal static readonly ContextHolder088 Shared
            = new ContextHolder088();
    }

    internal sealed class ContextHolder089
    {
        protected internal static readonly ContextHolder089
            Instance
                = new ContextHolder089();

        /// <summary>
        /// Reads CurrentViewSheetSet from the given print setting each time it is called. A null
        /// setting throws NullReferenceException.
        /// </summary>
        internal static global::Autodesk.Revit.DB.IViewSheetSet Execute(global::Autodesk.Revit.DB.ViewSheetSetting setting) => setting.CurrentViewSheetSet;
    }

    internal sealed class ContextHolder090
    {
        internal static readonly ContextHolder090 Shared
            = new ContextHolder090();
    }

    internal sealed class ContextHolder091
    {
        internal static readonly ContextHolder091 Shared
            = new ContextHolder091();
    }

    internal sealed class ContextHolder092
    {
        protected internal static readonly ContextHolder092
            Instance
                = new ContextHolder092();

        /// <summary>
        /// Returns the OptionsBehavior object of the grid view. A null view throws
        /// NullReferenceException.
        /// </summary>
        internal static global::DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior Invoke(global::DevExpress.XtraGrid.Views.Base.ColumnView view) => view.OptionsBehavior;
    }

    internal sealed class ContextHolder093
    {
        protected internal static readonly ContextHolder093
            Instance
                = new ContextHolder093();
    }

    internal sealed class ContextHolder094
    {
        internal static readonly ContextHolder094 Shared
            = new ContextHolder094();

        /// <summary>
        /// Get, GetValue and Invoke all return ParameterSpec.Number and take no input, so callers
        /// can use any of them interchangeably.
        /// </summary>
        internal static ParameterSpec Get() => ParameterSpec.Number;

        internal static ParameterSpec GetValue() => ParameterSpec.Number;

        internal static ParameterSpec Invoke() => ParameterSpec.Number;
    }

    internal sealed class ContextHolder095
    {
        internal static readonly ContextHolder095 Shared
            = new ContextHolder095();
    }

    internal sealed class ContextHolder096
    {
        protected internal static readonly ContextHolder096
            Instance
                = new ContextHolder096();
    }

    internal sealed class ContextHolder097
    {
        protected internal static readonly ContextHolder097
            Instance
                = new ContextHolder097();

        /// <summary>
        /// Shared is a second object separate from Instance, so the two fields never hold the same
        /// reference.
        /// </summary>
        internal static readonly ContextHolder097 Shared
            = new ContextHolder097();
    }

    internal sealed class ContextHolder098
    {
        protected internal static readonly ContextHolder098
            Instance
                = new ContextHolder098();

        /// <summary>
        /// Uses the dictionary's indexer, so a missing key throws KeyNotFoundException instead of
        /// returning a default. Callers that may lack the key should check with ContainsKey or
        /// TryGetValue first. Example: for a dictionary holding "a" → 1, Run(d, "a") returns 1 and
        /// Run(d, "b") throws.
        /// </summary>
        internal static TValue Run<TKey, TValue>(global::System.Collections.Generic.IReadOnlyDictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal sealed class ContextHolder099
    {
        protected internal static readonly ContextHolder099
            Instance
                = new ContextHolder099();
    }

    internal sealed class ContextHolder100
    {
        /// <summary>
        /// The type overrides neither Equals nor GetHashCode, so comparing this object with others
        /// uses reference identity.
        /// </summary>
        internal static readonly ContextHolder100 Shared
            = new ContextHolder100();
    }

    internal sealed class ContextHolder101
    {
        protected internal static readonly ContextHolder101
            Instance
                = new ContextHolder101();
    }

    internal sealed class ContextHolder102
    {
        protected internal static readonly ContextHolder102
            Instance
                = new ContextHolder102();
    }

    internal sealed class ContextHolder103
    {
        protected internal static readonly ContextHolder103
            Instance
                = new ContextHolder103();
    }

    internal sealed class ContextHolder104
    {
        internal static readonly ContextHolder104 Shared
            = new ContextHolder104();
    }

    internal sealed class ContextHolder105
    {
        protected internal static readonly ContextHolder105
            Instance
                = new ContextHolder105();
    }

    internal sealed class ContextHolder106
    {
        protected internal static readonly ContextHolder106
            Instance
                = new ContextHolder106();
    }

    internal sealed class ContextHolder107
    {
        internal static readonly ContextHolder107 Shared
            = new ContextHolder107();
    }

    internal sealed class ContextHolder108
    {
        protected internal static readonly ContextHolder108
            Instance
                = new ContextHolder108();
    }

    internal sealed class ContextHolder109
    {
        protected internal static readonly ContextHolder109
            Instance
                = new ContextHolder109();

        internal static readonly ContextHolder109 Shared
            = new ContextHolder109();

        /// <summary>
        /// Reads IntersectionPoint from the pair as a Revit XYZ. A null pair throws
        /// NullReferenceException.
        /// </summary>
        internal static global::Autodesk.Revit.DB.XYZ Invoke(ConnectorPair pair) => pair.IntersectionPoint;
    }

    internal sealed class ContextHolder110
    {
        protected internal static readonly ContextHolder110
            Instance
                = new ContextHolder110();

        /// <summary>
        /// Assigns the flag on the ribbon list button directly, with no check. A null button throws
        /// NullReferenceException.
        /// </summary>
        internal static void Invoke(global::Autodesk.Windows.RibbonListButton button, bool value) => button.IsSynchronizedWithCurrentItem = value;
    }

    internal sealed class ContextHolder111
    {
        protected internal static readonly ContextHolder111
            Instance
                = new ContextHolder111();
    }

    internal sealed class ContextHolder112
    {
        protected internal static readonly ContextHolder112
            Instance
                = new ContextHolder112();
    }

    internal sealed class ContextHolder113
    {
        internal static readonly ContextHolder113 Shared
            = new ContextHolder113();
    }

    internal sealed class ContextHolder114
    {
        internal static readonly ContextHolder114 Shared
            = new ContextHolder114();
    }

    internal sealed class ContextHolder115
    {
        internal static readonly ContextHolder115 Shared
            = new ContextHolder115();
    }

    internal sealed class ContextHolder116
    {
        protected internal static readonly ContextHolder116
            Instance
                = new ContextHolder116();
    }

    internal sealed class ContextHolder117
    {
        /// <summary>
        /// Shared comes first in the text here, so it is constructed before Instance, which is the
        /// reverse of the order in classes such as ContextHolder109.
        /// </summary>
        internal static readonly ContextHolder117 Shared
            = new ContextHolder117();

        /// <summary>
        /// This is a separate object from Shared, so ReferenceEquals(Shared, Instance) is false.
        /// </summary>
        protected internal static readonly ContextHolder117
            Instance
                = new ContextHolder117();
    }

    internal sealed class ContextHolder118
    {
        internal static readonly ContextHolder118 Shared
            = new ContextHolder118();

        /// <summary>
        /// Returns ParameterSpec.PipeInsulationThickness on every call, with no input.
        /// </summary>
        internal static ParameterSpec GetValue() => ParameterSpec.PipeInsulationThickness;
    }

    internal sealed class ContextHolder119
    {
        internal static readonly ContextHolder119 Shared
            = new ContextHolder119();
    }

    internal sealed class ContextHolder120
    {
        protected internal static readonly ContextHolder120
            Instance
                = new ContextHolder120();
    }

    internal sealed class ContextHolder121
    {
        protected internal static readonly ContextHolder121
            Instance
                = new ContextHolder121();
    }

    internal sealed class ContextHolder122
    {
        protected internal static readonly ContextHolder122
            Instance
                = new ContextHolder122();

        /// <summary>
        /// Returns the element's full XName, which includes its namespace. Comparing it with a
        /// plain name matches only elements that have no namespace. Example: an element whose
        /// LocalName is "a" but which sits in a namespace does not equal XName "a".
        /// </summary>
        internal static global::System.Xml.Linq.XName Invoke(global::System.Xml.Linq.XElement element) => element.Name;
    }

    internal sealed class ContextHolder123
    {
        internal static readonly ContextHolder123 Shared
            = new ContextHolder123();
    }

    internal sealed class ContextHolder124
    {
        protected internal static readonly ContextHolder124
            Instance
                = new ContextHolder124();
    }

    internal sealed class ContextHolder125
    {
        protected internal static readonly ContextHolder125
            Instance
                = new ContextHolder125();
    }

    internal sealed class ContextHolder126
    {
        protected internal static readonly ContextHolder126
            Instance
                = new ContextHolder126();
    }

    internal sealed class ContextHolder127
    {
        internal static readonly ContextHolder127 Shared
            = new ContextHolder127();
    }

    internal sealed class ContextHolder128
    {
        internal static readonly ContextHolder128 Shared
            = new ContextHolder128();

        /// <summary>
        /// Each call creates a new Revit ExternalEvent bound to the handler. Revit requires this
        /// call to happen in a valid API context, such as during command execution or application
        /// startup. The handler's Execute runs later, when Raise is called and Revit processes the
        /// request.
        /// </summary>
        internal static global::Autodesk.Revit.UI.ExternalEvent Invoke(global::Autodesk.Revit.UI.IExternalEventHandler handler) => global::Autodesk.Revit.UI.ExternalEvent.Create(handler);
    }

    internal sealed class ContextHolder129
    {
        internal static readonly ContextHolder129 Shared
            = new ContextHolder129();
    }

    internal sealed class ContextHolder130
    {
        /// <summary>
        /// Shared is declared before Instance, so it is built first, and the two are distinct
        /// objects.
        /// </summary>
        internal static readonly ContextHolder130 Shared
            = new ContextHolder130();

        protected internal static readonly ContextHolder130
            Instance
                = new ContextHolder130();
    }

    internal sealed class ContextHolder131
    {
        protected internal static readonly ContextHolder131
            Instance
                = new ContextHolder131();
    }

    internal sealed class ContextHolder132
    {
        protected internal static readonly ContextHolder132
            Instance
                = new ContextHolder132();
    }

    internal sealed class ContextHolder133
    {
        internal static readonly ContextHolder133 Shared
            = new ContextHolder133();
    }

    internal sealed class ContextHolder134
    {
        /// <summary>
        /// As with the other Shared fields, this is one object created at type initialization and
        /// never replaced, and any comparison with it is by reference.
        /// </summary>
        internal static readonly ContextHolder134 Shared
            = new ContextHolder134();
    }
}
