// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class KeenBeacon
    {
        /// <summary>
        /// Throws KeyNotFoundException when the key is absent, so callers expecting absence should
        /// test with KeyLookup first.
        /// </summary>
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    internal static class KeenDrift
    {
        internal static ViewSchedule Call(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.CreatePartList(document, assemblyInstanceId, viewTemplateId, isAssigned);
    }


    internal static class KeyBuilder
    {
        /// <summary>
        /// Returns null when no data was stored under this name.
        /// </summary>
        internal static object Invoke(AppDomain domain, string name) => domain.GetData(name);

        internal static object Execute(AppDomain domain, string name) => domain.GetData(name);
    }

    internal static class KeyLookup
    {
        /// <summary>
        /// A null key throws ArgumentNullException rather than returning false.
        /// </summary>
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }


    internal static class KeystoneVoussoir
    {
        /// <summary>
        /// Returns null at end of input, and the line break itself is not included.
        /// </summary>
        internal static string Invoke(TextReader reader) => reader.ReadLine();
    }

    internal static class KeyMapper
    {
        internal static void Invoke(ScheduleItem item, ConnectorPair[] tests) => item.IntersectionTests = tests;
    }

    internal static class KeyAccessor
    {
        internal static string Invoke(StringExtensions.AesCipher cipher) => cipher.Key;
    }

    internal static class KnownTypeHandleTwo
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ProjectParametersCommand).TypeHandle;
    }

    internal static class KnownTypeHandleThree
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FallbackCommandAvailability).TypeHandle;
    }
}
