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

namespace alleBex
{
    internal static class UIntAppender
    {
        internal static StringBuilder Invoke(StringBuilder builder, uint value) => builder.Append(value);
    }

    internal static class UndoStack3
    {
        internal static char Run(string text, int index) => text[index];
        internal static char ec7a59ad40f5a883eaa70a722c8e5266cb0(string text, int index) => text[index];
    }

    internal static class UnionSolid
    {
        internal static Assembly Call(byte[] rawAssembly) => Assembly.Load(rawAssembly);
    }

    // UnitSettings, written as an enum, holds no ForgeTypeId; the call sites imply a unit type
    // that carries one, as ParameterSpec does.
    internal static class UnitForgeTypeAccessor
    {
        internal static ForgeTypeId GetForgeTypeId(UnitSettings unit) => throw new NotImplementedException("UnitForgeTypeAccessor: UnitSettings is an enum with no ForgeTypeId");
    }

    internal static class UsedFormTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(object).TypeHandle;
    }

    internal static class UserDataNameReader
    {
        internal static string Apply(SelectionFilterUserData data) => data.HotKey;
    }
}
