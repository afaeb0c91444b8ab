// Stand-in of the PowerShell engine (System.Management.Automation) for building and running alleBex without it.
using System;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
    /// <summary>
    /// A pipeline on a runspace. No engine is present, so scripts are not run: Invoke returns no
    /// output and reports that in Streams.Error.
    /// </summary>
    public sealed class PowerShell : IDisposable
    {
        private PowerShell(Runspace runspace)
        {
            Runspace = runspace;
        }

        public Runspace Runspace { get; }

        public PSDataStreams Streams { get; } = new PSDataStreams();

        public bool HadErrors => Streams.Error.Count > 0;

        public static PowerShell Create(InitialSessionState initialSessionState)
        {
            return new PowerShell(new Runspace(initialSessionState));
        }

        public PowerShell AddScript(string script)
        {
            return this;
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            return this;
        }

        public Collection<PSObject> Invoke()
        {
            Streams.Error.Add(new ErrorRecord(new NotSupportedException("No PowerShell engine is present: the script was not run.")));
            return new Collection<PSObject>();
        }

        /// <summary>
        /// Frees nothing in this stub, unlike PowerShell, which disposes the runspace that Create
        /// made for it.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class PSObject
    {
        public PSObject(object baseObject)
        {
            BaseObject = baseObject;
        }

        public object BaseObject { get; }

        public override string ToString() => BaseObject?.ToString() ?? "";
    }

    public sealed class PSDataStreams
    {
        public PSDataCollection<ErrorRecord> Error { get; } = new PSDataCollection<ErrorRecord>();
    }

    public sealed class PSDataCollection<T> : Collection<T>
    {
    }

    /// <summary>
    /// A script that the engine cannot parse. No engine is present, so nothing throws it.
    /// </summary>
    public class ParseException : Exception
    {
    }

    public sealed class ErrorRecord
    {
        internal ErrorRecord(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public override string ToString() => Exception.Message;
    }
}

namespace System.Management.Automation.Runspaces
{
    public sealed class Runspace
    {
        internal Runspace(InitialSessionState initialSessionState)
        {
            InitialSessionState = initialSessionState;
        }

        public InitialSessionState InitialSessionState { get; }
    }

    public sealed class InitialSessionState
    {
        private InitialSessionState()
        {
        }

        public Microsoft.PowerShell.ExecutionPolicy ExecutionPolicy { get; set; }

        public InitialSessionStateEntryCollection<SessionStateVariableEntry> Variables { get; } = new InitialSessionStateEntryCollection<SessionStateVariableEntry>();

        public static InitialSessionState CreateDefault()
        {
            return new InitialSessionState();
        }
    }

    public sealed class InitialSessionStateEntryCollection<T> : Collection<T>
    {
    }

    public sealed class SessionStateVariableEntry
    {
        public SessionStateVariableEntry(string name, object value, string description)
        {
            Name = name;
            Value = value;
            Description = description;
        }

        public string Name { get; }

        public object Value { get; }

        public string Description { get; }
    }
}

namespace Microsoft.PowerShell
{
    public enum ExecutionPolicy
    {
        Bypass,
    }
}
