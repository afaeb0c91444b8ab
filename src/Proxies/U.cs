// Proxy classes: each wraps one real member, its receiver first.
using System;
using System.Reflection;
using System.Text;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class UIntAppender
    {
        internal static StringBuilder Invoke(StringBuilder builder, uint value) => builder.Append(value);
    }

    internal static class UndoStack3
    {
        /// <summary>
        /// Throws IndexOutOfRangeException unless 0 &lt;= index &lt; text.Length.
        /// </summary>
        internal static char Run(string text, int index) => text[index];
        internal static char ec7a59ad40f5a883eaa70a722c8e5266cb0(string text, int index) => text[index];
    }

    internal static class UnionSolid
    {
        /// <summary>
        /// Loads the assembly from the byte array, so the loaded assembly has no file path on disk.
        /// </summary>
        internal static Assembly Call(byte[] rawAssembly) => Assembly.Load(rawAssembly);
    }

    internal static class UnitForgeTypeAccessor
    {
        /// <summary>
        /// Yields null when TryGetStorage reports false; otherwise the out spec is returned as a
        /// ForgeTypeId.
        /// </summary>
        internal static ForgeTypeId GetForgeTypeId(UnitSettings unit) => unit.TryGetStorage(out _, out ParameterSpec spec) ? (ForgeTypeId)spec : null;
    }

    internal static class UserDataNameReader
    {
        internal static string Apply(SelectionFilterUserData data) => data.HotKey;
    }
}
