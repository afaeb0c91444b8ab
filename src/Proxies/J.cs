// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{

    internal static class JadeRegistry
    {
        /// <summary>
        /// Reports the runtime type, not the declared one; a null value throws
        /// NullReferenceException.
        /// </summary>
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
        /// <summary>
        /// A null separator joins with nothing between items and null entries become empty; a null
        /// array throws ArgumentNullException.
        /// </summary>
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
        /// <summary>
        /// The result reports whether the category was inserted; the set is changed in place.
        /// </summary>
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
        /// <summary>
        /// Assigns a static member, so the rule applies to every later use of
        /// PowerShellScriptCommand until it is replaced.
        /// </summary>
        internal static void Invoke(alleBex.Core.Revit.Utilities.PowerShellTestRule rule) => PowerShellScriptCommand.TestRule = rule;
    }
}
