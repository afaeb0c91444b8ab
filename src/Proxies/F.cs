using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationLookup
    {
        /// <summary>
        /// All three members do the same soft cast. An element that is not a FabricationPart, or a
        /// null element, comes back as null instead of throwing, so callers must check the result.
        /// </summary>
        internal static FabricationPart AsFabricationPart(Element element) => element as FabricationPart;
        internal static FabricationPart GetFabricationPart(Element element) => element as FabricationPart;
        internal static FabricationPart Resolve(Element element) => element as FabricationPart;
    }

    internal static class FabricationPartCaster
    {
        /// <summary>
        /// Gives null for any element that is not a FabricationPart and never throws.
        /// </summary>
        internal static FabricationPart AsFabricationPart(Element element) => element as FabricationPart;
    }

    internal static class FabricationPartConverter
    {
        /// <summary>
        /// Hard cast that throws InvalidCastException when the element is not a FabricationPart.
        /// Use it only where the type is already known. A null element passes through as null.
        /// </summary>
        internal static FabricationPart Cast(Element element) => (FabricationPart)element;
    }

    internal static class FabricationPartHolder
    {
        internal static FabricationPart Part => null;
    }

    internal static class FailedParameterText
    {
        internal static string Get() => alleBex.Properties.Resources.FailedParameterText;
    }



    internal static class FamilyInstanceCaster
    {
        /// <summary>
        /// Hard cast that throws InvalidCastException for any element that is not a FamilyInstance.
        /// A null element passes through as null.
        /// </summary>
        internal static FamilyInstance CastToFamilyInstance(Element element) => (FamilyInstance)element;
    }

    internal static class FamilyInstanceHolder
    {
        internal static FamilyInstance Instance => null;
    }

    internal static class FamilyInstanceTryCast
    {
        /// <summary>
        /// Soft cast that gives null for a non-instance element, so the result needs a null check
        /// before use.
        /// </summary>
        internal static FamilyInstance TryCast(Element element) => element as FamilyInstance;
    }

    // The owner of the family-load requests; no updater is named for them to suspend, so there is none.
    internal static class FamilyLoadSource
    {
        internal static object Invoke() => null;
    }

    internal static class FamilyLoadingDocumentAccessor
    {
        /// <summary>
        /// This is the document the family is being loaded into, not the family document itself.
        /// </summary>
        internal static Document Call(Autodesk.Revit.DB.Events.FamilyLoadingIntoDocumentEventArgs args) => args.Document;
    }

    internal static class FamilySizeReader
    {
        /// <summary>
        /// Row and column are indexes into the size table. The cell comes back as text, so a
        /// numeric value still has to be parsed by the caller.
        /// </summary>
        internal static string Invoke(FamilySizeTable table, int row, int column) => table.AsValueString(row, column);
    }

    internal static class FamilySizeTableHolder
    {
        internal static FamilySizeTable SizeTable => null;
    }

    internal static class FamilySymbolCaster
    {
        internal static FamilySymbol AsFamilySymbol(Element element) => element as FamilySymbol;
    }

    internal static class FamilySymbolCaster2
    {
        /// <summary>
        /// Hard cast that throws InvalidCastException for a non-symbol element. FamilySymbolCaster
        /// is the null-returning form.
        /// </summary>
        internal static FamilySymbol Cast(Element element) => (FamilySymbol)element;
    }

    internal static class FamilySymbolHandles
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FamilySymbol).TypeHandle;
    }

    internal static class FathomBuoy
    {
        /// <summary>
        /// Straight-line distance in Revit internal units (feet). Swapping the two points gives the
        /// same result.
        /// </summary>
        internal static double Call(XYZ point, XYZ source) => point.DistanceTo(source);
        internal static double Invoke(XYZ point, XYZ source) => point.DistanceTo(source);
    }

    internal static class FeatureToggle
    {
        internal static bool Apply(FabricationPart part) => part.IsAStraight();
    }

    internal static class FennelIndex
    {
        /// <summary>
        /// Returns -1 when the character is absent. The search is ordinal, so case matters.
        /// </summary>
        internal static int Invoke(string text, char value) => text.IndexOf(value);
    }

    internal static class FernHolder
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACRoughness;
    }

    internal static class FileFilterHolder
    {
        internal static string Invoke() => alleBex.Properties.Resources.FileFilterHolder;
    }

    internal static class FileInfoFactory
    {
        /// <summary>
        /// Creating a FileInfo does not touch the disk. Exists and Length are read on first use and
        /// stay cached until Refresh is called.
        /// </summary>
        internal static System.IO.FileInfo Call(string fileName) => new System.IO.FileInfo(fileName);
    }

    internal static class FileSnapshot
    {
        /// <summary>
        /// Uses Visual Basic conversion rules. Nothing gives 0, and strings are parsed with the
        /// current culture, so "1,5" reads differently from one locale to another. A non-numeric
        /// string throws InvalidCastException.
        /// </summary>
        internal static double ec8891c8d34aaa140386e906e3845576110(object value) => Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(value);
    }

    internal static class FileStreamFactory
    {
        /// <summary>
        /// This overload opens the file with FileShare.Read. The caller owns the stream and must
        /// dispose it to release the file.
        /// </summary>
        internal static System.IO.FileStream Call(string path, System.IO.FileMode mode, System.IO.FileAccess access) => new System.IO.FileStream(path, mode, access);
    }

    internal static class FileWatcher3
    {
        internal static void Call(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit item, DevExpress.XtraEditors.Controls.TextEditStyles style) => item.TextEditStyle = style;
        internal static void Execute(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit item, DevExpress.XtraEditors.Controls.TextEditStyles style) => item.TextEditStyle = style;
        internal static void Invoke(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit item, DevExpress.XtraEditors.Controls.TextEditStyles style) => item.TextEditStyle = style;
    }


    internal static class FirHolder
    {
        internal static string GetMessage() => alleBex.Properties.Resources.FirHolder;
    }



    internal static class FlagSetter
    {
        /// <summary>
        /// Adds or overwrites, so a duplicate key replaces the old value instead of throwing. A
        /// null key throws ArgumentNullException.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class FlexDuctCast
    {
        internal static Autodesk.Revit.DB.Mechanical.FlexDuct AsFlexDuct(Element element) => element as Autodesk.Revit.DB.Mechanical.FlexDuct;
    }

    internal static class FlexPipeCaster
    {
        internal static Autodesk.Revit.DB.Plumbing.FlexPipe AsFlexPipe(Element element) => element as Autodesk.Revit.DB.Plumbing.FlexPipe;
    }

    internal static class FlushProxy
    {
        /// <summary>
        /// Pads and writes the last block. Call it once, after the final write. A further write or
        /// a second call throws NotSupportedException.
        /// </summary>
        internal static void Run(System.Security.Cryptography.CryptoStream stream) => stream.FlushFinalBlock();
    }

    internal static class FolderPathProvider
    {
        internal static string Call(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }

    internal static class FontLoader
    {
        internal static string Get() => alleBex.Properties.Resources.FontLoader;
    }

    internal static class FontRasterizer
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Invoke(DevExpress.XtraEditors.TextEdit edit) => edit.Properties;
    }

    internal static class ForgeTypeIdConverter
    {
        /// <summary>
        /// Relies on the implicit conversion between ForgeTypeId and ParameterSpec. No lookup
        /// happens here.
        /// </summary>
        internal static ParameterSpec ToSpecTypeId(ForgeTypeId forgeTypeId) => forgeTypeId;
    }

    internal static class ForgeTypeIdResolver
    {
        internal static ForgeTypeId ToForgeTypeId(ParameterSpec spec) => spec;
    }

    internal static class ForgeTypeResolver
    {
        /// <summary>
        /// Enum.GetValues lists members in ascending numeric order, so the lowest-valued match wins
        /// when several share a spec. With no match the result is default(UnitSettings), the value
        /// 0.
        /// </summary>
        internal static UnitSettings ResolveForgeTypeId(ForgeTypeId forgeTypeId) =>
            ((UnitSettings[])Enum.GetValues(typeof(UnitSettings))).FirstOrDefault(unit => unit.TryGetStorage(out _, out ParameterSpec spec) && spec.Equals(forgeTypeId));
    }

    internal static class FormCaster2
    {
        /// <summary>
        /// Hard cast that throws InvalidCastException when the object is not a Form.
        /// </summary>
        internal static System.Windows.Forms.Form CastToForm(object value) => (System.Windows.Forms.Form)value;
    }

    internal static class FormClosingSubscriber
    {
        /// <summary>
        /// Each call adds another subscription, so calling twice for one form runs the handler
        /// twice on closing.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Form form, System.Windows.Forms.FormClosingEventHandler handler) => form.FormClosing += handler;
    }


    internal static class FormFlagSetter
    {
        internal static void Invoke(System.Windows.Forms.Form form, bool showInTaskbar) => form.ShowInTaskbar = showInTaskbar;
    }

    internal static class FormInitializer
    {
        /// <summary>
        /// Must be balanced by a later ResumeLayout on the same control, or layout of its children
        /// stays suspended.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control) => control.SuspendLayout();
    }

    internal static class FormOwnerHelper
    {
        /// <summary>
        /// Modeless, so it returns at once. The form stays above its owner and is minimized and
        /// closed together with it.
        /// </summary>
        internal static void Execute(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner) => form.Show(owner);
    }

    internal static class FormSizeReader
    {
        internal static System.Drawing.Size Invoke(System.Windows.Forms.Control control) => control.Size;
    }

    internal static class FrostyIsle
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACTemperature;
    }

    internal static class FabricationPartTypeCaster
    {
        /// <summary>
        /// Converts through int, so the mapping is by numeric value, not by member name.
        /// </summary>
        internal static FabricationPartType CastToFabricationPartType(ElementType elementType) => (FabricationPartType)(int)elementType.GetPartType();
    }

    internal static class FittingFactory
    {
        internal static XYZ Call(FabricationJoiner joiner) => joiner.BankADirectionVector;
    }

    internal static class FlagProxy
    {
        internal static bool Invoke(RunPathFinder finder) => finder.AvoidedConnector;
    }

    internal static class FilterActionRunner
    {
        internal static int Apply(global::alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter, global::alleBex.Core.Revit.SelectionFilter.SelectionFilterAction action, Action onCompleteAction) => selectionFilter.Execute(action, onCompleteAction);
    }

    internal static class FormFieldBinder
    {
        internal static void Invoke(string name, IEnumerable<string> fieldColumnNames) => global::alleBex.Core.Revit.Integration.API.RegisterFieldColumnNamesSelectionList(name, fieldColumnNames);
    }

    internal static class FamiliesConfigurationLoader
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase Apply(Func<Document, global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase> load, Document document) => load(document);
    }

    internal static class FamilyEqualityComparer
    {
        internal static ElementIdComparer<Family> Create() => ElementIdComparer<Family>.Instance;
    }
}
