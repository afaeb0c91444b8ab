// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Forms;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.Forms;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.Sheets.Forms;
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

    internal static class JadeRegistry
    {
        internal static Type Invoke(object value) => value.GetType();
    }

    internal static class JadeVault
    {
        internal static string Invoke() => alleBex.Properties.Resources.JadeVault;
    }

    internal static class JobRunner
    {
        internal static void Invoke(DevExpress.XtraEditors.Mask.MaskProperties mask, DevExpress.XtraEditors.Mask.MaskType maskType) => mask.MaskType = maskType;
    }

    internal static class JobScheduler2
    {
        internal static void Invoke(DevExpress.XtraGrid.Views.Grid.GridOptionsSelection options, DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode mode) => options.MultiSelectMode = mode;
    }

    internal static class JoinHolder
    {
        internal static string Invoke(string separator, string[] values) => string.Join(separator, values);
    }

    internal static class JoinProxy
    {
        internal static string Invoke(string separator, string[] values) => string.Join(separator, values);
    }


    internal static class JollyBeacon
    {
        internal static ParameterSpec GetValue() => ParameterSpec.Text;

        internal static ParameterSpec Invoke() => ParameterSpec.Text;
    }


    internal static class JollyLantern
    {
        internal static bool Invoke(CategorySet set, Category category) => set.Insert(category);
    }

    internal static class JadeLedger
    {
        internal static Dictionary<ElementId, (Connector[] refConnectors, Connector[] primaryConnectors, Connector[] secondaryConnectors)> Call(ConnectivityAnalyzer analyzer) => analyzer.ElementConnectors;
    }

    internal static class JollyAnchor
    {
        internal static ElementId Call(View3DFactory factory) => factory.View3DTypeId;
    }

    internal static class JollyConduit
    {
        internal static void Invoke(alleBex.Core.Revit.Utilities.PowerShellTestRule rule) => PowerShellScriptCommand.TestRule = rule;
    }
}
