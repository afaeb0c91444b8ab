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
    internal static class KeenBeacon
    {
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class KeenDrift
    {
        internal static ViewSchedule Call(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.CreatePartList(document, assemblyInstanceId, viewTemplateId, isAssigned);
    }


    internal static class KeyBuilder
    {
        internal static object Invoke(AppDomain domain, string name) => domain.GetData(name);

        internal static object Execute(AppDomain domain, string name) => domain.GetData(name);
    }

    internal static class KeyLookup
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }


    internal static class KeystoneVoussoir
    {
        internal static string Invoke(TextReader reader) => reader.ReadLine();
    }


}
