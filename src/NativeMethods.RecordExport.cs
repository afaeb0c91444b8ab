using System;
using System.Runtime.InteropServices;

namespace alleBex
{
    /// <summary>
    /// The export library that RecordExporter writes its point file through: a header result, one
    /// record per group, then one row per point. The library does not ship with the add-in, so
    /// each call into it fails with DllNotFoundException when it is not beside the add-in.
    /// </summary>
    internal static partial class NativeMethods
    {
        private const string ExportLibrary = "RecordExport.dll";

        internal enum ExportStatus
        {
            Success = 0,
        }

        [Flags]
        internal enum ExportFlags
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct ExportHandle
        {
            public IntPtr Value;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct ExportOptions
        {
            public double Factor;
            public uint Mode;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct ExportResult
        {
            public Guid Id;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ExportRecord
        {
            public string Name;
            public Guid Id;
            [MarshalAs(UnmanagedType.I1)]
            public bool IsVisible;
            public Guid ParentId;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ExportRow
        {
            public Guid GroupId;
            public double X;
            public double Y;
            public double Z;
            public string Name;
            public string Description;
            public Guid ParentId;
            public Guid Id;
        }

        [DllImport(ExportLibrary, EntryPoint = "Initialize")]
        internal static extern void Initialize();

        [DllImport(ExportLibrary, EntryPoint = "Shutdown")]
        internal static extern void Shutdown();

        [DllImport(ExportLibrary, EntryPoint = "Open", CharSet = CharSet.Unicode)]
        internal static extern ExportHandle Open(string path, ExportOptions options, ExportFlags flags, UIntPtr size);

        [DllImport(ExportLibrary, EntryPoint = "Close")]
        internal static extern void Close(ref ExportHandle handle);

        [DllImport(ExportLibrary, EntryPoint = "GetStatus")]
        internal static extern ExportStatus GetStatus(ExportHandle handle);

        [DllImport(ExportLibrary, EntryPoint = "ReadResult")]
        internal static extern void ReadResult(ExportHandle handle, ref ExportResult result, UIntPtr size);

        [DllImport(ExportLibrary, EntryPoint = "WriteRecord")]
        internal static extern void WriteRecord(ExportHandle handle, ExportRecord record, UIntPtr size);

        [DllImport(ExportLibrary, EntryPoint = "EndRecords")]
        internal static extern void EndRecords(ExportHandle handle);

        [DllImport(ExportLibrary, EntryPoint = "WriteRow")]
        internal static extern void WriteRow(ExportHandle handle, ref ExportRow row, UIntPtr size);

        [DllImport(ExportLibrary, EntryPoint = "EndRows")]
        internal static extern void EndRows(ExportHandle handle);

        /// <summary>
        /// A fresh id for a group record or a row.
        /// </summary>
        internal static Guid NewGuid() => Guid.NewGuid();
    }
}
