using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{

    internal static class HashIndex
    {
        /// <summary>
        /// Blocks in-place editing of the column's cells. Values can still be set from code.
        /// </summary>
        internal static void Invoke(DevExpress.XtraGrid.Columns.OptionsColumn options, bool readOnly) => options.ReadOnly = readOnly;
    }

    internal static class HatchPattern
    {
        internal static TValue Invoke<TKey, TValue>(KeyedValue<TKey, TValue> item) => item.Value;
    }

    internal static class HavenHolder
    {
        /// <summary>
        /// Returns null for a handle that is not a data row, such as a group row (negative handle)
        /// or an invalid one.
        /// </summary>
        internal static object Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view, int rowHandle) => view.GetRow(rowHandle);
    }





    internal static class Holder001
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder001;
    }

    internal static class Holder0013
    {
        /// <summary>
        /// Zeroes the unmanaged copy before freeing it. The pointer must come from
        /// SecureStringToGlobalAllocUnicode and must be freed exactly once.
        /// </summary>
        internal static void Invoke(IntPtr pointer) => System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(pointer);
    }





    internal static class Holder0052
    {
        /// <summary>
        /// Runs the collector. A collector with no filter applied throws InvalidOperationException
        /// instead of returning every element.
        /// </summary>
        internal static ICollection<ElementId> Get(FilteredElementCollector collector) => collector.ToElementIds();
    }

    internal static class Holder0053
    {
        /// <summary>
        /// Removes leading and trailing white space only. A null string throws
        /// NullReferenceException.
        /// </summary>
        internal static string Apply(string text) => text.Trim();
    }


    internal static class Holder006
    {
        internal static void Call(DevExpress.XtraEditors.Controls.ComboBoxItemCollection items, object[] values) => items.AddRange(values);
        internal static void Execute(DevExpress.XtraEditors.Controls.ComboBoxItemCollection items, object[] values) => items.AddRange(values);
    }

    internal static class Holder0062
    {
        internal static void Invoke<T>(ICollection<T> collection, T item) => collection.Add(item);
    }


    internal static class Holder007
    {
        internal static string GetString() => alleBex.Properties.Resources.Holder007;
    }



    internal static class Holder0096
    {
        /// <summary>
        /// Current is valid only after MoveNext has returned true. Before the first move or past
        /// the end, the value is undefined or throws.
        /// </summary>
        internal static object Invoke(System.Collections.IEnumerator enumerator) => enumerator.Current;
        internal static object ec7a59ad40f5a883eaa70a722c8e5266cb0(System.Collections.IEnumerator enumerator) => enumerator.Current;
    }

    internal static class Holder01
    {
        /// <summary>
        /// Returns public fields only, in no guaranteed order, so callers must not rely on
        /// declaration order.
        /// </summary>
        internal static System.Reflection.FieldInfo[] Call(Type type) => type.GetFields();
    }

    internal static class Holder0102
    {
        /// <summary>
        /// Needs an open transaction, and the type must be a plan-view family type.
        /// </summary>
        internal static ViewPlan Invoke(Document document, ElementId viewFamilyTypeId, ElementId levelId) => ViewPlan.Create(document, viewFamilyTypeId, levelId);
    }

    internal static class Holder0104
    {
        /// <summary>
        /// Throws if the transaction is already started. Every successful start must end in Commit
        /// or RollBack.
        /// </summary>
        internal static TransactionStatus Invoke(Transaction transaction) => transaction.Start();
        internal static TransactionStatus Run(Transaction transaction) => transaction.Start();
    }



    internal static class Holder0117
    {
        internal static string GetValue() => alleBex.Properties.Resources.Holder0117;
    }

    internal static class Holder0124
    {
        /// <summary>
        /// The set is empty for a family with no types, and the ids come in no defined order.
        /// </summary>
        internal static ISet<ElementId> Call(Family family) => family.GetFamilySymbolIds();
        internal static ISet<ElementId> Invoke(Family family) => family.GetFamilySymbolIds();
        internal static ISet<ElementId> Run(Family family) => family.GetFamilySymbolIds();
    }


    internal static class Holder0147
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0147;
    }

    internal static class Holder0166
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0166;
    }

    internal static class Holder017
    {
        internal static void Invoke(System.Windows.Forms.Control control, object tag) => control.Tag = tag;
    }

    internal static class Holder0172
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0172;
    }

    // A value read as a flag.
    internal static class Holder0183
    {
        /// <summary>
        /// Both members box the value and use Convert.ToBoolean. Null gives false and any non-zero
        /// number gives true. Strings must be "True" or "False" in any case, otherwise
        /// FormatException is thrown.
        /// </summary>
        internal static bool Call<T>(T value) => Convert.ToBoolean(value);
        internal static bool Run<T>(T value) => Convert.ToBoolean(value);
        /// <summary>
        /// Reads the setting on every call, so a changed setting is seen at once.
        /// </summary>
        internal static bool Run(Func<bool> setting) => setting();
    }

    internal static class Holder0186
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACPermeability;
    }

    internal static class Holder0192
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0192;
    }

    internal static class Holder0193
    {
        internal static string Invoke(string separator, IEnumerable<string> values) => string.Join(separator, values);
    }

    internal static class Holder0224
    {
        /// <summary>
        /// Null for elements without a location. Otherwise it is usually a LocationPoint or a
        /// LocationCurve that the caller has to cast.
        /// </summary>
        internal static Location Call(Element element) => element.Location;
        internal static Location Get(Element element) => element.Location;
        internal static Location Invoke(Element element) => element.Location;
    }

    internal static class Holder0233
    {
        internal static string GetMessage() => alleBex.Properties.Resources.Holder0233;
    }

    internal static class Holder0234
    {
        /// <summary>
        /// Only BasisZ changes. Keeping BasisX, BasisY and BasisZ as perpendicular unit vectors is
        /// up to the caller.
        /// </summary>
        internal static void Call(Transform transform, XYZ basisZ) => transform.BasisZ = basisZ;
        internal static void ec7a59ad40f5a883eaa70a722c8e5266cb0(Transform transform, XYZ basisZ) => transform.BasisZ = basisZ;
    }

    internal static class Holder0245
    {
        internal static void Invoke(PredicateSelectionFilter filter, Func<Reference, XYZ, bool> referenceFilter) => filter.ReferenceFilter = referenceFilter;
    }

    internal static class Holder0246
    {
        /// <summary>
        /// Uses Visual Basic rules: Nothing gives False, any non-zero number gives True, and
        /// "True"/"False" or numeric strings are accepted. Other strings throw
        /// InvalidCastException.
        /// </summary>
        internal static bool ec8891c8d34aaa140386e906e3845576110(object value) => Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(value);
    }

    internal static class Holder0252
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipingDensity;
    }

    internal static class Holder0276
    {
        /// <summary>
        /// The angle runs from 0 to 2π, counter-clockwise about the normal. For example, BasisX to
        /// BasisY about BasisZ gives π/2, and the reverse gives 3π/2.
        /// </summary>
        internal static double Apply(XYZ vector, XYZ right, XYZ normal) => vector.AngleOnPlaneTo(right, normal);
    }

    internal static class Holder0287
    {
        internal static string Call(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        internal static string Create(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
    }

    internal static class Holder0293
    {
        /// <summary>
        /// Changes the set in place and keeps only items also in other. An empty other leaves the
        /// set empty.
        /// </summary>
        internal static void Invoke<T>(HashSet<T> set, IEnumerable<T> other) => set.IntersectWith(other);
    }

    internal static class Holder0295
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0295;
    }

    internal static class Holder03
    {
        internal static string Get() => alleBex.Properties.Resources.Holder03;
    }


    internal static class Holder0303
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0303;
    }

    internal static class Holder031
    {
        internal static bool Execute(global::alleBex.Core.Revit.ProductInfo.NotificationInfo info) => info.DisplayPopup;
    }

    internal static class Holder0313
    {
        /// <summary>
        /// For example, "7".PadLeft(3, '0') gives "007". Text already longer than totalWidth comes
        /// back unchanged, never cut.
        /// </summary>
        internal static string Invoke(string text, int totalWidth, char paddingChar) => text.PadLeft(totalWidth, paddingChar);
        internal static string Run(string text, int totalWidth, char paddingChar) => text.PadLeft(totalWidth, paddingChar);
    }

    internal static class Holder0315
    {
        internal static double Apply(MultiRunConfiguration configuration) => configuration.Spacing;
    }

    internal static class Holder0316
    {
        internal static ArgumentNullException ec8891c8d34aaa140386e906e3845576110(string paramName) => new ArgumentNullException(paramName);
    }

    internal static class Holder032
    {
        /// <summary>
        /// Passing false applies the pending layout state without forcing an immediate layout pass.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }

    internal static class Holder033
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder033;
    }



    internal static class Holder0344
    {
        /// <summary>
        /// Gives ElementId.InvalidElementId when the document has no default type for the group.
        /// </summary>
        internal static ElementId Apply(Document document, ElementTypeGroup typeGroup) => document.GetDefaultElementTypeId(typeGroup);
        internal static ElementId Call(Document document, ElementTypeGroup typeGroup) => document.GetDefaultElementTypeId(typeGroup);
    }


    internal static class Holder037
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder037;
    }

    internal static class Holder0385
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0385;
    }

    internal static class Holder0394
    {
        /// <summary>
        /// Needs an open transaction. A number already used by another sheet is rejected with an
        /// exception.
        /// </summary>
        internal static void Apply(ViewSheet sheet, string sheetNumber) => sheet.SheetNumber = sheetNumber;
        internal static void Run(ViewSheet sheet, string sheetNumber) => sheet.SheetNumber = sheetNumber;
    }

    internal static class Holder0396
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0396;
    }

    internal static class Holder0413
    {
        internal static void Invoke(global::alleBex.Core.Revit.Framework.UserFormConfigurationData configuration, bool sizeIsMaximized) => configuration.SizeIsMaximized = sizeIsMaximized;
    }

    internal static class Holder0414
    {
        internal static XYZ Call(Transform transform) => transform.BasisY;
        internal static XYZ Invoke(Transform transform) => transform.BasisY;
    }

    internal static class Holder0417
    {
        internal static ParameterSpec Get() => ParameterSpec.NumberOfPoles;
        internal static ParameterSpec GetValue() => ParameterSpec.NumberOfPoles;
    }

    internal static class Holder0426
    {
        /// <summary>
        /// A null collection throws ArgumentNullException. An empty one leaves the list as it was.
        /// </summary>
        internal static void Apply<T>(List<T> list, IEnumerable<T> collection) => list.AddRange(collection);
    }


    internal static class Holder0442
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0442;
        internal static string Invoke() => alleBex.Properties.Resources.Holder0442;
    }

    internal static class Holder0445
    {
        /// <summary>
        /// Changes the model, so it must run inside an open transaction.
        /// </summary>
        internal static void Invoke(FabricationPart part, ElementId insulationSpecification) => part.InsulationSpecification = insulationSpecification;
    }

    internal static class Holder0453
    {
        internal static XYZ Invoke(PlanarFace face) => face.Origin;
    }

    internal static class Holder047
    {
        /// <summary>
        /// Wraps the array without copying it, so later changes to the array show through. The
        /// stream cannot grow past the array length.
        /// </summary>
        internal static System.IO.MemoryStream Create(byte[] buffer) => new System.IO.MemoryStream(buffer);
        internal static System.IO.MemoryStream Invoke(byte[] buffer) => new System.IO.MemoryStream(buffer);
    }

    internal static class Holder0485
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.CreateSheets;
    }

    internal static class Holder050
    {
        /// <summary>
        /// The ref parameter only avoids copying the pair, and the pair is left unchanged.
        /// </summary>
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    internal static class Holder0506
    {
        internal static BindingMap Invoke(Document document) => document.ParameterBindings;
    }


    internal static class Holder0536
    {
        /// <summary>
        /// Returns null when the handle or column does not point to a data cell.
        /// </summary>
        internal static object Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view, int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) => view.GetRowCellValue(rowHandle, column);
    }

    internal static class Holder0564
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal static class Holder0566
    {
        internal static void Invoke(ElementContext context, LocationPoint start) => context.Start = start;
    }

    internal static class Holder0582
    {
        internal static Family Invoke(FamilySymbol symbol) => symbol.Family;
    }


    internal static class Holder0592
    {
        /// <summary>
        /// Copies the whole content regardless of Position, and still works after the stream is
        /// closed.
        /// </summary>
        internal static byte[] Run(System.IO.MemoryStream stream) => stream.ToArray();
    }

    internal static class Holder0595
    {
        /// <summary>
        /// The returned path ends with a directory separator.
        /// </summary>
        internal static string Call() => System.IO.Path.GetTempPath();
    }

    internal static class Holder0597
    {
        /// <summary>
        /// Unit vector pointing from the line's start to its end.
        /// </summary>
        internal static XYZ Invoke(Line line) => line.Direction;
    }

    internal static class Holder061
    {
        /// <summary>
        /// Gives the unmanaged (marshalled) size, which can differ from the managed layout. A null
        /// argument throws ArgumentNullException.
        /// </summary>
        internal static int Invoke<T>(T structure) => System.Runtime.InteropServices.Marshal.SizeOf(structure);
    }


    internal static class Holder0624
    {
        internal static double Call(XYZ point) => point.Y;
        internal static double Get(XYZ point) => point.Y;
        internal static double Invoke(XYZ point) => point.Y;
    }

    internal static class Holder0626
    {
        internal static string Call() => alleBex.Properties.Resources.Holder0626;
    }

    internal static class Holder0627
    {
        /// <summary>
        /// Blocks until the form closes. A form shown this way is hidden, not disposed, on close,
        /// so the caller disposes it.
        /// </summary>
        internal static System.Windows.Forms.DialogResult Apply(System.Windows.Forms.Form form) => form.ShowDialog();
    }

    // The colour of the overall outline in ViewGridCommand; no call site tells which, so a plain one.
    internal static class Holder0652
    {
        internal static System.Drawing.Color Get() => System.Drawing.Color.Blue;
    }

    internal static class Holder0654
    {
        /// <summary>
        /// Needs an open transaction, and the id must be an assembly instance.
        /// </summary>
        internal static View3D Call(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.Create3DOrthographic(document, assemblyInstanceId, viewTemplateId, isAssigned);
    }



    internal static class Holder0694
    {
        /// <summary>
        /// Only gathers the arguments for a later batch creation. Nothing is placed until that
        /// creation call runs.
        /// </summary>
        internal static Autodesk.Revit.Creation.FamilyInstanceCreationData Invoke(XYZ location, FamilySymbol symbol, Element host, Level level, Autodesk.Revit.DB.Structure.StructuralType structuralType) => new Autodesk.Revit.Creation.FamilyInstanceCreationData(location, symbol, host, level, structuralType);
    }

    internal static class Holder0706
    {
        internal static string Call() => alleBex.Properties.Resources.Holder0706;
    }

    internal static class Holder0707
    {
        /// <summary>
        /// Scales each component. For example, (1, 2, 0) times 3 gives (3, 6, 0), and a negative
        /// value reverses the direction.
        /// </summary>
        internal static XYZ Call(XYZ vector, double value) => vector.Multiply(value);
        internal static XYZ Invoke(XYZ vector, double value) => vector.Multiply(value);
    }



    internal static class Holder0776
    {
        /// <summary>
        /// Removing a handler that was never added does nothing.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control, EventHandler handler) => control.Click -= handler;
    }

    internal static class Holder078
    {
        internal static UnitSettings? Invoke(ColumnBinding binding) => binding.Units;
    }

    internal static class Holder0782
    {
        /// <summary>
        /// For example, "ABCD".Substring(1) gives "BCD". A start equal to the length gives an empty
        /// string, and a larger start throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string Apply(string text, int startIndex) => text.Substring(startIndex);
        internal static string Run(string text, int startIndex) => text.Substring(startIndex);
        internal static string Slice(string text, int startIndex) => text.Substring(startIndex);
    }

    internal static class Holder0784
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0784;
    }

    internal static class Holder079
    {
        /// <summary>
        /// Merges the group's committed transactions into one undo entry. The group must have been
        /// started first.
        /// </summary>
        internal static TransactionStatus Call(TransactionGroup group) => group.Assimilate();
        internal static TransactionStatus Invoke(TransactionGroup group) => group.Assimilate();
        internal static TransactionStatus Run(TransactionGroup group) => group.Assimilate();
    }

    internal static class Holder0802
    {
        internal static ParameterSpec GetValue() => ParameterSpec.LoadClassification;
    }

    internal static class Holder0806
    {
        /// <summary>
        /// The ref parameter only avoids a copy, and the value is not changed.
        /// </summary>
        internal static bool Invoke<T>(ref T? value) where T : struct => value.HasValue;
    }



    internal static class Holder0843
    {
        internal static bool Call(FabricationRodInfo rodInfo) => rodInfo.IsAttachedToStructure;
    }

    internal static class Holder085
    {
        internal static string Call() => Environment.UserName;
    }


    internal static class Holder0877
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0877;
    }


    internal static class Holder0885
    {
        internal static DevExpress.XtraEditors.Mask.MaskProperties Invoke(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit item) => item.Mask;
    }

    internal static class Holder0886
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0886;
    }

    internal static class Holder089
    {
        internal static string Get() => alleBex.Properties.Resources.Holder089;
    }

    internal static class Holder0897
    {
        /// <summary>
        /// Local time with Kind set to Local, so it jumps at daylight-saving changes.
        /// </summary>
        internal static DateTime Call() => DateTime.Now;
        internal static DateTime Create() => DateTime.Now;
    }

    internal static class Holder09
    {
        internal static XYZ Invoke() => XYZ.BasisX;
    }


    internal static class Holder0903
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0903;
    }


    internal static class Holder0915
    {
        internal static Curve Get(LocationCurve location) => location.Curve;
        internal static Curve Invoke(LocationCurve location) => location.Curve;
    }

    internal static class Holder0926
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0926;
    }

    internal static class Holder0935
    {
        /// <summary>
        /// The caller owns the enumerator and must dispose it.
        /// </summary>
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> source) => source.GetEnumerator();
    }

    internal static class Holder094
    {
        internal static global::alleBex.Core.Revit.ProductInfo.NotificationInfo Invoke() => new global::alleBex.Core.Revit.ProductInfo.NotificationInfo();
    }

    internal static class Holder0942
    {
        /// <summary>
        /// ElementId compares by value, so two ids for the same element count as one entry.
        /// </summary>
        internal static HashSet<ElementId> Call() => new HashSet<ElementId>();
    }


    internal static class Holder0954
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder0954;
    }

    internal static class Holder096
    {
        internal static string GetAssemblyCategoryName() => alleBex.Properties.Resources.Holder096;
        internal static string Invoke() => alleBex.Properties.Resources.Holder096;
    }

    internal static class Holder0965
    {
        /// <summary>
        /// Saves the current print sheet setting under the new name and reports success as a bool.
        /// </summary>
        internal static bool Execute(ViewSheetSetting setting, string newName) => setting.SaveAs(newName);
    }

    internal static class Holder0974
    {
        internal static void Apply(MultiRunConfiguration configuration, global::alleBex.Core.Revit.MultiRun.MultiRunActionModes placementMode) => configuration.PlacementMode = placementMode;
    }

    internal static class Holder0976
    {
        /// <summary>
        /// Changes the model, so it must run inside an open transaction.
        /// </summary>
        internal static ElementId Invoke(Element element, ElementId typeId) => element.ChangeTypeId(typeId);
    }

    internal static class Holder0985
    {
        internal static string Get() => alleBex.Properties.Resources.Holder0985;
    }

    internal static class Holder0987
    {
        /// <summary>
        /// This is the value stored in the bound field when the box is unchecked.
        /// </summary>
        internal static object Invoke(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit item) => item.ValueUnchecked;
    }


    internal static class Holder1003
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder1003;
    }


    internal static class Holder1018
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder1018;
    }

    internal static class Holder1023
    {
        /// <summary>
        /// Adding or removing list items inside the action throws InvalidOperationException.
        /// </summary>
        internal static void Invoke<T>(List<T> list, Action<T> action) => list.ForEach(action);
    }


    internal static class Holder1025
    {
        internal static double Get(LineSegment segment) => segment.OriginToTop;
        internal static double Invoke(LineSegment segment) => segment.OriginToTop;
    }



    internal static class Holder104
    {
        /// <summary>
        /// A null argument is treated as an empty string, so the result is never null.
        /// </summary>
        internal static string Call(string first, string second, string third) => string.Concat(first, second, third);
        internal static string Call(object first, object second, object third) => string.Concat(first, second, third);
        internal static string Create(string first, string second, string third) => string.Concat(first, second, third);
        internal static string Create(object first, object second, object third) => string.Concat(first, second, third);
        internal static string Get(string first, string second, string third) => string.Concat(first, second, third);
        internal static string Get(object first, object second, object third) => string.Concat(first, second, third);
        internal static string Invoke(string first, string second, string third) => string.Concat(first, second, third);
        internal static string Invoke(object first, object second, object third) => string.Concat(first, second, third);
    }

    internal static class Holder1049
    {
        internal static void Invoke<T>(ICollection<T> collection, T item) => collection.Add(item);
    }

    internal static class Holder1052
    {
        internal static string Call() => Environment.UserName;
    }

    internal static class Holder1054
    {
        internal static string Call() => alleBex.Properties.Resources.Holder1054;
    }

    internal static class Holder1065
    {
        /// <summary>
        /// Formats the number with the current culture, so the decimal separator depends on the
        /// locale.
        /// </summary>
        internal static System.Text.StringBuilder Invoke(System.Text.StringBuilder builder, decimal value) => builder.Append(value);
    }

    internal static class Holder107
    {
        /// <summary>
        /// Returns null when no prefix for the namespace is declared in scope.
        /// </summary>
        internal static string Invoke(System.Xml.Linq.XElement element, System.Xml.Linq.XNamespace ns) => element.GetPrefixOfNamespace(ns);
    }



    internal static class Holder1078
    {
        internal static TKey Invoke<TKey, TElement>(IGrouping<TKey, TElement> grouping) => grouping.Key;
    }


    internal static class Holder1084
    {
        /// <summary>
        /// The axis passes through the origin and the angle is in radians, counter-clockwise about
        /// the axis. For example, π/2 about BasisZ maps (1, 0, 0) to (0, 1, 0).
        /// </summary>
        internal static Transform ec8891c8d34aaa140386e906e3845576110(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);
    }

    internal static class Holder1089
    {
        /// <summary>
        /// Stops after the first element, so only one item is read from the source.
        /// </summary>
        internal static bool Invoke<T>(IEnumerable<T> source) => source.Any();
    }


    internal static class Holder1096
    {
        internal static string Call() => alleBex.Properties.Resources.Holder1096;
    }

    internal static class Holder1098
    {
        internal static int Invoke(FabricationServiceButton button) => button.ConditionCount;
    }

    internal static class Holder1109
    {
        internal static void Invoke<T>(List<T> list, Action<T> action) => list.ForEach(action);
    }

    internal static class Holder112
    {
        internal static string Invoke(ref char value) => value.ToString();
    }

    internal static class Holder1126
    {
        /// <summary>
        /// NewIndex is -1 for a Reset change, so it cannot always be used as an index.
        /// </summary>
        internal static int Invoke(System.ComponentModel.ListChangedEventArgs args) => args.NewIndex;
    }

    internal static class Holder1127
    {
        internal static System.Windows.Forms.DialogResult Call(DevExpress.XtraEditors.FileDialogBase dialog, System.Windows.Forms.IWin32Window owner) => dialog.ShowDialog(owner);
        internal static System.Windows.Forms.DialogResult Call(DevExpress.XtraEditors.XtraFolderBrowserDialog dialog, System.Windows.Forms.IWin32Window owner) => dialog.ShowDialog(owner);
        internal static System.Windows.Forms.DialogResult Invoke(DevExpress.XtraEditors.FileDialogBase dialog, System.Windows.Forms.IWin32Window owner) => dialog.ShowDialog(owner);
        internal static System.Windows.Forms.DialogResult Invoke(DevExpress.XtraEditors.XtraFolderBrowserDialog dialog, System.Windows.Forms.IWin32Window owner) => dialog.ShowDialog(owner);
    }

    internal static class Holder1133
    {
        internal static string Get() => alleBex.Properties.Resources.Holder1133;
    }

    internal static class Holder1139
    {
        internal static void Invoke(System.Windows.Forms.Control control, System.Drawing.Size size) => control.Size = size;
    }

    internal static class Holder1148
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Energy;
    }


    internal static class Holder1169
    {
        /// <summary>
        /// For example, Append("abcdef", 2, 3) appends "cde". A range that runs past the end of the
        /// string throws ArgumentOutOfRangeException.
        /// </summary>
        internal static System.Text.StringBuilder Run(System.Text.StringBuilder builder, string value, int startIndex, int count) => builder.Append(value, startIndex, count);
    }

    internal static class Holder1178
    {
        /// <summary>
        /// Check editors that share one index act as a radio group.
        /// </summary>
        internal static void Invoke(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit item, int radioGroupIndex) => item.RadioGroupIndex = radioGroupIndex;
    }

    internal static class Holder1184
    {
        internal static string Execute(global::alleBex.Core.Revit.ProductInfo.NotificationInfo info) => info.LastNotificationTime;
    }

    internal static class Holder1189
    {
        /// <summary>
        /// The comparison is culture-sensitive under the current culture, and an empty value always
        /// matches.
        /// </summary>
        internal static bool Apply(string text, string value) => text.StartsWith(value);
        internal static bool Call(string text, string value) => text.StartsWith(value);
        internal static bool Execute(string text, string value) => text.StartsWith(value);
        internal static bool Invoke(string text, string value) => text.StartsWith(value);
    }


    internal static class Holder1195
    {
        /// <summary>
        /// Valid only for rectangular or oval connectors. A round connector has no width.
        /// </summary>
        internal static double Invoke(Connector connector) => connector.Width;
    }

    internal static class Holder1198
    {
        internal static string GetMessage() => alleBex.Properties.Resources.Holder1198;
    }

    internal static class Holder120
    {
        internal static bool Call<T>(HashSet<T> set, T item) => set.Contains(item);
    }

    internal static class Holder1206
    {
        internal static IList<FabricationAncillaryUsage> Call(FabricationPart part) => part.GetPartAncillaryUsage();
    }

    internal static class Holder1213
    {
        /// <summary>
        /// Gives the vector with every component's sign flipped, pointing the opposite way.
        /// </summary>
        internal static XYZ Apply(XYZ vector) => vector.Negate();
    }



    internal static class Holder1228
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder1228;
    }

    internal static class Holder1235
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder1235;
    }

    internal static class Holder1236
    {
        /// <summary>
        /// The command does not run here. It runs after control returns to Revit.
        /// </summary>
        internal static void Call(Autodesk.Revit.UI.UIApplication application, Autodesk.Revit.UI.RevitCommandId commandId) => application.PostCommand(commandId);
    }


    internal static class Holder1243
    {
        /// <summary>
        /// A null key throws ArgumentNullException.
        /// </summary>
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    internal static class Holder1253
    {
        internal static string GetMessage() => alleBex.Properties.Resources.Holder1253;
    }



    internal static class Holder1268
    {
        internal static Dictionary<int, bool> Create() => new Dictionary<int, bool>();
    }

    internal static class Holder1272
    {
        /// <summary>
        /// Needs an open transaction. The angle is in radians, counter-clockwise about the axis
        /// line's direction.
        /// </summary>
        internal static void Call(Document document, ElementId elementToRotate, Line axis, double angle) => ElementTransformUtils.RotateElement(document, elementToRotate, axis, angle);
    }

    internal static class Holder1276
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Weight;
    }

    internal static class Holder1278
    {
        /// <summary>
        /// The user pressing Esc ends the pick with OperationCanceledException instead of a point.
        /// </summary>
        internal static XYZ Invoke(Autodesk.Revit.UI.Selection.Selection selection, Autodesk.Revit.UI.Selection.ObjectSnapTypes snapSettings, string statusPrompt) => selection.PickPoint(snapSettings, statusPrompt);
    }


    internal static class Holder1312
    {
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    internal static class Holder1313
    {
        /// <summary>
        /// Holds the connectors this one is joined to, which belong to other elements.
        /// </summary>
        internal static ConnectorSet Call(Connector connector) => connector.AllRefs;
    }

    internal static class Holder1314
    {
        /// <summary>
        /// Returns false when the category is already in the set.
        /// </summary>
        internal static bool Invoke(CategorySet set, Category category) => set.Insert(category);
    }

    internal static class Holder1318
    {
        /// <summary>
        /// Changes the part, so it must run inside an open transaction.
        /// </summary>
        internal static void Call(FabricationPart part, int dataId, int value) => part.SetPartCustomDataInteger(dataId, value);
    }

    internal static class Holder1322
    {
        internal static string Get() => alleBex.Properties.Resources.Holder1322;
    }


    internal static class Holder1335
    {
        /// <summary>
        /// Returns -1 when the character is absent. A start equal to the length gives -1, and a
        /// larger one throws.
        /// </summary>
        internal static int Invoke(string text, char value, int startIndex) => text.IndexOf(value, startIndex);
    }

    internal static class Holder1345
    {
        /// <summary>
        /// Changes the view, so it must run inside an open transaction.
        /// </summary>
        internal static void Invoke(View3D view) => view.SaveOrientationAndLock();
    }

    internal static class Holder1352
    {
        internal static string Call(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
        internal static string Call(object first, object second, object third, object fourth) => string.Concat(new object[] { first, second, third, fourth });
        internal static string Invoke(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
        internal static string Invoke(object first, object second, object third, object fourth) => string.Concat(new object[] { first, second, third, fourth });
    }

    internal static class Holder15
    {
        internal static int Call() => Environment.CurrentManagedThreadId;
        internal static int Get() => Environment.CurrentManagedThreadId;
        internal static int Invoke() => Environment.CurrentManagedThreadId;
        internal static int ec8891c8d34aaa140386e906e3845576110() => Environment.CurrentManagedThreadId;
    }

    internal static class Holder17
    {
        /// <summary>
        /// Returns null for a parameter whose storage type is not String.
        /// </summary>
        internal static string Invoke(Parameter parameter) => parameter.AsString();
    }

    internal static class Holder20
    {
        internal static XYZ Invoke() => XYZ.BasisZ;
    }

    internal static class Holder21
    {
        /// <summary>
        /// Null when the hit point is not on a column.
        /// </summary>
        internal static DevExpress.XtraGrid.Columns.GridColumn Invoke(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo) => hitInfo.Column;
    }

    internal static class Holder22
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder22;
    }

    internal static class Holder222
    {
        internal static XYZ Call(XYZ vector) => vector.Negate();
        internal static XYZ Get(XYZ vector) => vector.Negate();
        internal static XYZ Invoke(XYZ vector) => vector.Negate();
    }

    internal static class Holder27
    {
        /// <summary>
        /// Later items move down by one. An index out of range throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void Execute<T>(List<T> list, int index) => list.RemoveAt(index);
    }


    internal static class Holder31
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder31;
    }

    internal static class Holder352
    {
        internal static void Invoke<T>(ICollection<T> collection, T item) => collection.Add(item);
    }

    internal static class Holder36
    {
        internal static void Call(Transform transform, XYZ origin) => transform.Origin = origin;
    }

    internal static class Holder37
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder37;
    }

    internal static class Holder382
    {
        internal static string Call() => alleBex.Properties.Resources.Holder382;
    }

    internal static class Holder432
    {
        /// <summary>
        /// Length in internal units (feet).
        /// </summary>
        internal static double Get(Curve curve) => curve.Length;
    }

    internal static class Holder47
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder47;
    }

    internal static class Holder502
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder502;
    }


    internal static class Holder562
    {
        internal static string Invoke(ElementContext context) => context.ToString();
    }


    internal static class Holder62
    {
        /// <summary>
        /// A missing key throws KeyNotFoundException.
        /// </summary>
        internal static TValue Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    // The colour of the line guides in ViewGridCommand; no call site tells which, so a plain one.
    internal static class Holder63
    {
        internal static System.Drawing.Color Get() => System.Drawing.Color.Blue;
    }

    internal static class Holder642
    {
        internal static ParameterSpec GetValue() => ParameterSpec.HVACThermalMass;
    }


    internal static class Holder712
    {
        internal static double Apply(IntersectionResult result) => result.Parameter;
        internal static double Call(IntersectionResult result) => result.Parameter;
        internal static double Invoke(IntersectionResult result) => result.Parameter;
    }

    internal static class Holder722
    {
        internal static void Invoke(global::alleBex.Core.Revit.Framework.UserFormConfigurationData configuration, int sizeHeight) => configuration.SizeHeight = sizeHeight;
    }

    internal static class Holder742
    {
        /// <summary>
        /// The name without its namespace.
        /// </summary>
        internal static string Invoke(System.Xml.Linq.XName name) => name.LocalName;
    }

    internal static class Holder752
    {
        /// <summary>
        /// Replaces the set's view list as a whole.
        /// </summary>
        internal static void Execute(IViewSheetSet viewSheetSet, ViewSet views) => viewSheetSet.Views = views;
    }

    internal static class Holder76
    {
        /// <summary>
        /// Every call loads a new assembly from the bytes. Loading the same bytes twice gives types
        /// that are not equal to each other.
        /// </summary>
        internal static System.Reflection.Assembly Call(byte[] rawAssembly, byte[] rawSymbolStore) => System.Reflection.Assembly.Load(rawAssembly, rawSymbolStore);
    }

    internal static class Holder822
    {
        /// <summary>
        /// Throws once the string is read-only or would exceed 65,536 characters.
        /// </summary>
        internal static void Run(System.Security.SecureString secure, char c) => secure.AppendChar(c);
    }


    internal static class Holder85
    {
        internal static ParameterSpec GetValue() => ParameterSpec.PipeMass;
    }

    internal static class Holder942
    {
        internal static string Invoke() => alleBex.Properties.Resources.Holder942;
    }



    internal static class HollowCradle
    {
        /// <summary>
        /// This encoding writes a byte-order mark when a writer emits its preamble.
        /// </summary>
        internal static System.Text.Encoding Invoke() => System.Text.Encoding.UTF8;
    }

    internal static class HollowEmber
    {
        internal static Autodesk.Revit.UI.RevitCommandId Invoke(Autodesk.Revit.UI.PostableCommand postableCommand) => Autodesk.Revit.UI.RevitCommandId.LookupPostableCommandId(postableCommand);
    }

    internal static class HollowKiln
    {
        /// <summary>
        /// The method must be a property get or set accessor, otherwise ArgumentException is
        /// thrown.
        /// </summary>
        internal static System.Linq.Expressions.MemberExpression Invoke(System.Linq.Expressions.Expression expression, System.Reflection.MethodInfo propertyAccessor) => System.Linq.Expressions.Expression.Property(expression, propertyAccessor);
    }



    internal static class HotKeyBindingFactory
    {
        internal static HotKeyBinding Invoke() => new HotKeyBinding();
    }

    internal static class HoverCard
    {
        internal static string Run(ElementContext context) => context.ScheduleType;
    }


    internal static class HttpClientCaster
    {
        /// <summary>
        /// Null when the object is not an HttpClient.
        /// </summary>
        internal static System.Net.Http.HttpClient AsHttpClient(object value) => value as System.Net.Http.HttpClient;
    }

    internal static class HttpClientConstructor
    {
        internal static System.Net.Http.HttpClient Call() => new System.Net.Http.HttpClient();
    }

    internal static class Holder962
    {
        internal static Action<FamilySymbol> Call(SymbolCollector collector) => collector.SymbolLoaded;
    }

    internal static class Holder0545
    {
        internal static Level Invoke(HangerPlacementBase placement) => placement.PlacementLevel;
    }

    internal static class Holder068
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase Invoke(HangerPlacementBase placement) => placement.PlacementData;
    }

    internal static class Holder1005
    {
        internal static Func<global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> Invoke() => HangerPlacementCommand.WorkerGenerator;
    }

    internal static class Holder0023
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, SpacingSettings settings) => analyzer.SpacingConfiguration = settings;
    }

    internal static class Holder0127
    {
        internal static void Call(ConnectivityAnalyzer analyzer, Dictionary<ElementId, RunPlacement> placementData) => analyzer.PlacementDataByElement = placementData;
    }

    internal static class Holder030
    {
        internal static double Get(ConnectivityAnalyzer analyzer) => analyzer.PlacementFromStart;
    }

    internal static class Holder059
    {
        internal static Connector Call(ConnectivityAnalyzer analyzer) => analyzer.InitialDirection;
    }

    internal static class Holder1015
    {
        internal static bool Call(ConnectivityAnalyzer analyzer) => analyzer.TraverseBackwards;
    }

    internal static class Holder1036
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, double fromEnd) => analyzer.PlacementFromEnd = fromEnd;
    }

    internal static class Holder109
    {
        internal static double Get(ConnectivityAnalyzer analyzer) => analyzer.PlacementFromEnd;
    }

    internal static class Holder1218
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, double offset) => analyzer.PlacementOffset = offset;
    }

    internal static class Holder1258
    {
        internal static string Call() => ParameterCopyCommandBase.HelpLinkUrl;
    }

    internal static class Holder1302
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, OptionFlags behavior) => analyzer.PlacementBehavior = behavior;
    }

    internal static class HedgeHolder
    {
        internal static void Invoke(RunPathFinder finder, bool avoidedConnector) => finder.AvoidedConnector = avoidedConnector;
    }

    internal static class Holder0437
    {
        internal static Element Invoke(ScheduleItem item) => item.Element;
    }

    internal static class Holder0514
    {
        internal static ViewBuilderBase[] Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.Ortho3d;
    }

    internal static class Holder0902
    {
        internal static System.IO.Stream Invoke(SheetSetPrinter printer) => printer.IconResource;
    }

    internal static class Holder1159
    {
        internal static LineElements Call(RunPlacement run) => run.Run;
    }

    internal static class Holder842
    {
        internal static bool Run(ViewBuilderBase builder) => builder.PlaceOnSheet;
    }

    internal static class HollowSentinel
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation[] Invoke(global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation operation) => operation.Children;
    }

    internal static class HoverTip
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.CalculatedWidth;
    }

    internal static class Holder0056
    {
        internal static void Call(AssemblyViewBase view, bool placeDimensions) => view.PlaceDimensions = placeDimensions;
    }

    internal static class HazelRoster
    {
        internal static Family Invoke(SheetCreator creator) => creator.TitleBlockFamily;
    }

    internal static class Holder0046
    {
        internal static EventSource2<SpoolSheetManager.SpoolSheetTask> Invoke() => SpoolSheetManager.CreateViewSheetEvent;
    }

    internal static class Holder1024
    {
        internal static Connector Apply(ConnectorPair2 pair) => pair.Connector1;
        internal static Connector Invoke(ConnectorPair2 pair) => pair.Connector1;
    }

    internal static class Holder512
    {
        internal static EventSource2<SpoolSheetManager.PackagePreFabTask> Get() => SpoolSheetManager.CreatePreFabPackageViewSheetEvent;
    }

    internal static class Holder67
    {
        internal static InsulationSegment Call(PlacedRun run) => run.ElementInfo;
        internal static InsulationSegment Get(PlacedRun run) => run.ElementInfo;
    }

    internal static class Holder0093
    {
        internal static XYZ Invoke(SleevePlacement placement) => placement.Intersection2;
    }

    internal static class Holder1237
    {
        internal static MacroExecutionDataForm Invoke() => new MacroExecutionDataForm();
    }

    internal static class Holder0082
    {
        internal static Level[] Get(SleeveBuilder builder) => builder.CurrentLevels;
    }

    internal static class HelpTopicHolder
    {
        internal static string Get() => RenumberCommand.HelpLinkUrl;
    }

    internal static class HelpTopicSource
    {
        internal static string Invoke() => FlowSequenceCommand.HelpLinkUrl;
    }

    internal static class Holder0337
    {
        internal static bool Invoke() => StartupApplication._Cache_IsValidatedLicenese_AutomatedAccess;
    }

    internal static class Holder0914
    {
        internal static string Call() => ExportConfigurationsCommand.HelpLinkUrl;
    }

    internal static class Holder1002
    {
        internal static string Call() => ShowFamilyBrowserCommand.HelpLinkUrl;
    }

    internal static class Holder1028
    {
        internal static string Invoke() => ConfigurableCommandBase.HelpLinkUrl;
    }

    internal static class Holder1193
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilterAction Invoke() => global::alleBex.Core.Revit.SelectionFilter.SelectionFilterDockPane.LastUsedNonDefaultAction;
    }

    internal static class Holder1255
    {
        internal static string Invoke() => SleevesCommand.HelpLinkUrl;
    }

    internal static class HollowRelay
    {
        internal static string Invoke(SheetRecord record) => record.Name;
    }

    internal static class Holder0113
    {
        internal static double Invoke(PartGeometry geometry) => geometry.InsulationWidth;
    }

    internal static class Holder0335
    {
        /// <summary>
        /// All four members return the same shared logger.
        /// </summary>
        internal static Logger Call() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
        internal static Logger Get() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
        internal static Logger GetInstance() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
        internal static Logger Invoke() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
    }

    internal static class Holder0612
    {
        internal static string Apply(global::alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.ScheduleFilterParameterName;
    }

    internal static class Holder0682
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.RodLengthOption Get(global::alleBex.Core.Revit.HangerPlacement.HangerPlacementConfigurationData configuration) => configuration.AttachRodTo;
    }

    internal static class Holder0856
    {
        internal static string Invoke(global::alleBex.Core.Revit.Sleeves.SleevesConfigurationData data) => data.PlacementStatus;
    }

    internal static class Holder095
    {
        internal static global::alleBex.Core.Revit.Sleeves.IncrementByOption GetKind(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.IncrementWidthBy;
    }

    internal static class Holder1073
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilter GetHostFilter(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.HostSelectionFilter;
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilter Invoke(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.HostSelectionFilter;
    }

    internal static class HolderOfEc8a808
    {
        internal static InsulationSegment Value => null;
    }

    internal static class HollowConduit
    {
        internal static LineSegment[] Invoke(InsulationSegment segment) => segment.Segments;
    }

    internal static class Holder0063
    {
        internal static QueuedEvent Invoke() => EventDispatcher2.CurrentEvent;
    }

    internal static class Holder0015
    {
        internal static void Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullParentLocationName = value;
    }

    internal static class Holder0105
    {
        internal static void Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullParentLocationId = value;
    }

    internal static class Holder0364
    {
        internal static global::alleBex.Core.Revit.LorbenixApi.Responses.MaterialsBatchElement[] Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.MaterialsBatch batch) => batch.Elements;
    }

    internal static class Holder0732
    {
        internal static global::alleBex.Core.Revit.UI.Forms.GridStateDialog Create(DevExpress.XtraGrid.Views.Grid.GridView view, string viewId, GridState originalGridState, GridState currentGridState) => new global::alleBex.Core.Revit.UI.Forms.GridStateDialog(view, viewId, originalGridState, currentGridState);
    }

    internal static class Holder084
    {
        internal static void Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullLocationName = value;
    }

    internal static class Holder1216
    {
        internal static Dictionary<string, List<string>> Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Error error) => error.errors;
    }

    internal static class Holder0685
    {
        internal static global::alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog CreateDialog() => new global::alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog();
    }

    internal static class Holder0722
    {
        internal static bool Check(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.ShowInternalTools;
        internal static bool Invoke(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.ShowInternalTools;
    }

    internal static class Holder0823
    {
        internal static string Invoke(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastCreatedPreFabPackageViewSheetSetName;
    }

    internal static class Holder1077
    {
        internal static void Execute(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings, global::alleBex.Core.Revit.ProductInfo.NotificationInfo info) => settings.NotificationSettings = info;
    }

    internal static class Holder0884
    {
        internal static GeometryInstance GetInstance(ElementGeometry geometry) => geometry.GeometryInstance;
    }

    internal static class Holder57
    {
        internal static void Invoke(ValidatedForm form, string data) => form.SerializedConfigurationDataCurrentlySavedInRevit = data;
    }

    internal static class HardwareSizeConverter
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HardwareSize Call(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.HangerHardwareSize;
    }

    internal static class Holder003
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.RodCenterOption GetRodCenterOption(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CenterRodMode;
    }

    internal static class Holder108
    {
        internal static double Get(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CollisionAdjustmentMovementMaximum;
    }

    internal static class Holder1333
    {
        internal static double Call(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.RodGapDistance;
    }

    internal static class Holder30
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.StrutTierData Call(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier3;
    }
}
