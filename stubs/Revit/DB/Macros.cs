// Stand-in of the Revit API (macros) for building and running alleBex without Revit.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Macros
{
    /// <summary>The document's macro modules, as the model file names them.</summary>
    public class MacroManager : IEnumerable<MacroModule>
    {
        private readonly List<MacroModule> modules;

        private MacroManager(Document document)
        {
            modules = document.MacroModules.Select(m => new MacroModule(m.Key, m.Value)).ToList();
        }

        public static MacroManager GetMacroManager(Document document) => new MacroManager(document);

        public IEnumerator<MacroModule> GetEnumerator() => modules.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MacroModule : IEnumerable<Macro>
    {
        private readonly List<Macro> macros;

        internal MacroModule(string name, IEnumerable<string> macroNames)
        {
            Name = name;
            macros = macroNames.Select(n => new Macro(this, n)).ToList();
        }

        public string Name { get; }

        /// <summary>The modules of the model file are built.</summary>
        public MacroStatus Status => MacroStatus.Success;

        public IEnumerator<Macro> GetEnumerator() => macros.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum MacroStatus
    {
        NotBuilt,
        Success,
    }

    /// <summary>A macro; its code is not part of the model file, so running it only reports that it ran.</summary>
    public class Macro
    {
        private readonly MacroModule module;

        internal Macro(MacroModule module, string name)
        {
            this.module = module;
            Name = name;
        }

        public string Name { get; }

        public void Execute() => Console.WriteLine("Macro ran: " + module.Name + "." + Name);
    }
}
