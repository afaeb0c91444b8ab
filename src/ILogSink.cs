/*
 * Declares a log target exposing a trace-level filter and a write method with an optional
 * exception.
 */
#nullable enable
using System;
using System.Diagnostics;

namespace alleBex
{
    internal interface ILogSink
    {
        TraceLevel LevelFilter { get; }

        void Write(TraceLevel level, string message, Exception? exception);
    }
}
