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
}
