using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System.Collections;
using System.IO;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Forms;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.Forms;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Sheets.Forms;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.VisualBasic.CompilerServices;
using Responses = alleBex.Core.Revit.LorbenixApi.Responses;
using Binding = Autodesk.Revit.DB.Binding;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class FabricationLookup
    {
        internal static FabricationPart AsFabricationPart(Element element) => element as FabricationPart;
        internal static FabricationPart GetFabricationPart(Element element) => element as FabricationPart;
        internal static FabricationPart Resolve(Element element) => element as FabricationPart;
    }

    internal static class FabricationPartCaster
    {
        internal static FabricationPart AsFabricationPart(Element element) => element as FabricationPart;
    }

    internal static class FabricationPartConverter
    {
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
        internal static FamilyInstance CastToFamilyInstance(Element element) => (FamilyInstance)element;
    }

    internal static class FamilyInstanceHolder
    {
        internal static FamilyInstance Instance => null;
    }

    internal static class FamilyInstanceTryCast
    {
        internal static FamilyInstance TryCast(Element element) => element as FamilyInstance;
    }

    // The owner of the family-load requests; no updater is named for them to suspend, so there is none.
    internal static class FamilyLoadSource
    {
        internal static object Invoke() => null;
    }

    internal static class FamilyLoadingDocumentAccessor
    {
        internal static Document Call(Autodesk.Revit.DB.Events.FamilyLoadingIntoDocumentEventArgs args) => args.Document;
    }

    internal static class FamilySizeReader
    {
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
        internal static FamilySymbol Cast(Element element) => (FamilySymbol)element;
    }

    internal static class FamilySymbolHandles
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FamilySymbol).TypeHandle;
    }

    internal static class FathomBuoy
    {
        internal static double Call(XYZ point, XYZ source) => point.DistanceTo(source);
        internal static double Invoke(XYZ point, XYZ source) => point.DistanceTo(source);
    }

    internal static class FeatureToggle
    {
        internal static bool Apply(FabricationPart part) => part.IsAStraight();
    }

    internal static class FennelIndex
    {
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
        internal static System.IO.FileInfo Call(string fileName) => new System.IO.FileInfo(fileName);
    }

    internal static class FileSnapshot
    {
        internal static double ec8891c8d34aaa140386e906e3845576110(object value) => Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(value);
    }

    internal static class FileStreamFactory
    {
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
        internal static ParameterSpec ToSpecTypeId(ForgeTypeId forgeTypeId) => forgeTypeId;
    }

    internal static class ForgeTypeIdResolver
    {
        internal static ForgeTypeId ToForgeTypeId(ParameterSpec spec) => spec;
    }

    // UnitSettings, written as an enum, holds no ForgeTypeId to turn into; the call site implies a
    // unit type that carries one, as ParameterSpec does.
    internal static class ForgeTypeResolver
    {
        internal static UnitSettings ResolveForgeTypeId(ForgeTypeId forgeTypeId) => throw new NotImplementedException("ForgeTypeResolver: UnitSettings is an enum with no ForgeTypeId conversion");
    }

    internal static class FormCaster2
    {
        internal static System.Windows.Forms.Form CastToForm(object value) => (System.Windows.Forms.Form)value;
    }

    internal static class FormClosingSubscriber
    {
        internal static void Invoke(System.Windows.Forms.Form form, System.Windows.Forms.FormClosingEventHandler handler) => form.FormClosing += handler;
    }


    internal static class FormFlagSetter
    {
        internal static void Invoke(System.Windows.Forms.Form form, bool showInTaskbar) => form.ShowInTaskbar = showInTaskbar;
    }

    internal static class FormInitializer
    {
        internal static void Invoke(System.Windows.Forms.Control control) => control.SuspendLayout();
    }

    internal static class FormOwnerHelper
    {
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

    // Real member not shown by the call sites.
    internal static class FamiliesConfigurationLoader
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase Apply<T>(T configuration, Document document) => throw new NotImplementedException(nameof(FamiliesConfigurationLoader));
    }

    internal static class FamilyEqualityComparer
    {
        internal static ElementIdComparer<Family> Create() => ElementIdComparer<Family>.Instance;
    }
}
