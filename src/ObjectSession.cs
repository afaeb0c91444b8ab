using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// A session with the spreadsheet automation host and the workbooks opened in it. The host is
    /// started from its ProgID, one of the product's hidden strings that no caller shows, so no
    /// host can be started here and creating a session fails.
    /// </summary>
    internal class ObjectSession
    {
        private readonly List<ChildEntry> entries = new List<ChildEntry>();

        public ObjectSession()
        {
            throw new NotSupportedException(nameof(ObjectSession));
        }

        /// <summary>
        /// True when the session closes the host on release; false leaves it running for the user.
        /// </summary>
        public bool OwnsTarget { get; set; }

        public ChildEntry AddEntry()
        {
            throw new NotSupportedException(nameof(AddEntry));
        }

        public ChildEntry FindOrAddEntry(string fileName, string key)
        {
            throw new NotSupportedException(nameof(FindOrAddEntry));
        }

        /// <summary>
        /// Drops the workbooks that have been closed.
        /// </summary>
        public void RemoveDisposed()
        {
            entries.RemoveAll(entry => entry.IsNull);
        }

        public void Release()
        {
            entries.Clear();
        }
    }
}
