// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
using Autodesk.Revit.DB;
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
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sleeves;
using Binding = Autodesk.Revit.DB.Binding;
using View = Autodesk.Revit.DB.View;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Forms;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.Forms;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Sheets.Forms;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using Responses = alleBex.Core.Revit.LorbenixApi.Responses;

namespace alleBex
{

    internal static class WarningTextHolder
    {
        internal static string Call() => global::alleBex.Properties.Resources.WarningTextHolder;
    }

    internal static class WidgetTree
    {
        internal static void Invoke(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;
    }

    internal static class WillowSpindle
    {
        internal static InternalDefinition Invoke(ParameterElement parameterElement) => parameterElement.GetDefinition();
    }

    internal static class WindowStateSetter
    {
        internal static void Invoke(Form form, FormWindowState state) => form.WindowState = state;
    }


    internal static class WorksetHolder
    {
        internal static Workset DefaultWorkset => null;
    }

    internal static class WorkerStatusCheck
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.OpenSheets;
    }

    internal static class WainscotPanel
    {
        internal static Line Invoke(LineElements line) => line.Line;
    }
}
