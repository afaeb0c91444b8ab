using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RibbonButtonHelper
    {
        internal static Autodesk.Windows.RibbonButton GetWindowsButton(Autodesk.Revit.UI.RibbonButton button) => button.GetRibbonItem();
    }

    internal static class ActionInvoker
    {
        internal static void Call(Action<Autodesk.Revit.UI.UIApplication> action, Autodesk.Revit.UI.UIApplication app) => action(app);
    }

    internal static class AcaciaHolder
    {
        internal static void Invoke(Connector connector, double width) => connector.Width = width;
    }



    internal static class ActivityLogger
    {
        internal static int Invoke(System.Windows.Forms.MouseEventArgs args) => args.X;
    }

    internal static class AdServer
    {
        internal static void Invoke(string path, IEnumerable<string> contents) => System.IO.File.WriteAllLines(path, contents);
    }

    internal static class AggregateExceptionCaster
    {
        internal static AggregateException AsAggregateException(Exception exception) => exception as AggregateException;
    }

    internal static class AlderHolder
    {
        internal static string Call() => alleBex.Properties.Resources.AlderHolder;
    }

    internal static class AlertBanner
    {
        internal static bool Invoke(BindingMap map, Definition key, Autodesk.Revit.DB.Binding item) => map.ReInsert(key, item);
    }

    internal static class AlternateSectionFactory
    {
        internal static ViewSection Invoke(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox) => ViewSection.CreateSection(document, viewFamilyTypeId, sectionBox);
    }

    internal static class AmberCradle
    {
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document document, Connector connector, Connector connector2) => document.NewUnionFitting(connector, connector2);
    }

    internal static class AmberLantern2
    {
        internal static Definition Invoke(DefinitionBindingMapIterator iterator) => iterator.Key;
    }



    internal static class AmberStore
    {
        internal static bool Invoke(string first, string second) => string.Equals(first, second);
    }


    internal static class AnchorPoint
    {
        internal static string Invoke() => alleBex.Properties.Resources.AnchorPoint;
    }

    internal static class AppDataFolderProvider
    {
        internal static string Get() => System.Windows.Forms.Application.UserAppDataPath;
        internal static string GetFolderPath() => System.Windows.Forms.Application.UserAppDataPath;
        internal static string Invoke() => System.Windows.Forms.Application.UserAppDataPath;
    }

    internal static class AppIconHolder
    {
        internal static System.Drawing.Icon AppIcon => null;
    }

    internal static class ArcadeBay
    {
        internal static bool Call<T>(ref T? value) where T : struct => value.HasValue;
    }

    internal static class ArchiveWriter
    {
        internal static int ec8891c8d34aaa140386e906e3845576110(int value) => Math.Sign(value);
    }


    internal static class ArrayFactoryEc31520a
    {
        internal static ParameterSpec[] CreateGridBandArray(int length) => new ParameterSpec[length];
    }

    internal static class ArrayHelper
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }

    internal static class ArrayLengthReader
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }


    internal static class AssemblyCaster
    {
        internal static System.Reflection.Assembly AsAssembly(object value) => value as System.Reflection.Assembly;
    }

    // A member of the spool's assembly whose result the sheet transaction discards; the cast
    // before it already rejects an id that is not an assembly, so nothing more is done.
    internal static class AssemblyGuard
    {
        internal static void Check(AssemblyInstance assembly)
        {
        }
    }

    internal static class AssemblyHolder
    {
        internal static System.Reflection.Assembly LoadedAssembly => null;
    }

    internal static class AssemblyInstanceCaster
    {
        internal static AssemblyInstance TryCastToAssemblyInstance(Element element) => element as AssemblyInstance;
    }

    internal static class AssemblyInstanceCaster2
    {
        internal static AssemblyInstance CastToAssemblyInstance(Element element) => (AssemblyInstance)element;
    }

    internal static class AssemblyInstanceHolder
    {
        internal static AssemblyInstance[] AssemblyInstances => null;
    }

    internal static class AssemblyMemberQuery
    {
        internal static ICollection<ElementId> Invoke(AssemblyInstance assemblyInstance) => assemblyInstance.GetMemberIds();
    }

    internal static class AttributePresence
    {
        internal static bool Invoke(System.Xml.Linq.XElement element) => element.HasAttributes;
    }

    internal static class AudioMixer
    {
        internal static void Invoke(DevExpress.XtraGrid.Views.Grid.GridOptionsView options, DevExpress.XtraGrid.Views.Grid.NewItemRowPosition position) => options.NewItemRowPosition = position;
    }

    internal static class AxisScaler
    {
        internal static double Call(SurveyPoint2 point) => point.Y;
    }

    internal static class AmberMeadow
    {
        internal static ConnectorRoute[] Call(RunPlacement run) => run.Elements;
    }

    internal static class AmberLedger
    {
        internal static string Get() => FamilyPlacementCommand.HelpLinkUrl;
    }

    internal static class ActionBinder
    {
        internal static void Call(ActionEventHandler handler, Action<Autodesk.Revit.UI.UIApplication> action) => handler.ExecuteAction = action;
    }

    internal static class AmberVault
    {
        internal static string Apply(global::alleBex.Core.Revit.HangerPlacement.HangerPlacementConfigurationData configuration) => configuration.PlacementProfileName;
    }

    internal static class AreaReader
    {
        internal static double Invoke(PartGeometry geometry) => geometry.Length;
    }

    internal static class AshHolder
    {
        internal static global::alleBex.Core.Revit.Utilities.PowerShellTestRule Invoke() => new global::alleBex.Core.Revit.Utilities.PowerShellTestRule();
    }

    internal static class ActionHolder
    {
        internal static Action<DocumentChangeArgs, Exception> Handler => null;
    }
}
