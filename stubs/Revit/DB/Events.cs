// Stand-in of the Revit API (document events) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Events
{
    public class RevitAPIEventArgs : EventArgs
    {
    }

    public class ApplicationInitializedEventArgs : RevitAPIEventArgs
    {
    }

    /// <summary>The ids that a committed transaction added, changed and deleted.</summary>
    public class DocumentChangedEventArgs : RevitAPIEventArgs
    {
        private readonly Document document;
        private readonly ChangeSet changes;

        internal DocumentChangedEventArgs(Document document, ChangeSet changes)
        {
            this.document = document;
            this.changes = changes;
        }

        public Document GetDocument() => document;

        public ICollection<ElementId> GetAddedElementIds() => changes.Added.ToList();

        public ICollection<ElementId> GetModifiedElementIds() => changes.Modified.ToList();

        public ICollection<ElementId> GetDeletedElementIds() => changes.Deleted.ToList();
    }

    public class DocumentEventArgs : RevitAPIEventArgs
    {
        internal DocumentEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public class DocumentClosedEventArgs : RevitAPIEventArgs
    {
        internal DocumentClosedEventArgs(int documentId)
        {
            DocumentId = documentId;
        }

        public int DocumentId { get; }
    }

    public class DocumentClosingEventArgs : DocumentEventArgs
    {
        internal DocumentClosingEventArgs(Document document, int documentId)
            : base(document)
        {
            DocumentId = documentId;
        }

        public int DocumentId { get; }
    }

    public class DocumentCreatedEventArgs : DocumentEventArgs
    {
        internal DocumentCreatedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentCreatingEventArgs : RevitAPIEventArgs
    {
    }

    public class DocumentOpenedEventArgs : DocumentEventArgs
    {
        internal DocumentOpenedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentOpeningEventArgs : RevitAPIEventArgs
    {
        internal DocumentOpeningEventArgs(string pathName)
        {
            PathName = pathName;
        }

        public string PathName { get; }
    }

    public class DocumentPrintedEventArgs : DocumentEventArgs
    {
        internal DocumentPrintedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentPrintingEventArgs : DocumentEventArgs
    {
        internal DocumentPrintingEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSavedEventArgs : DocumentEventArgs
    {
        internal DocumentSavedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSavedAsEventArgs : DocumentEventArgs
    {
        internal DocumentSavedAsEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSavingEventArgs : DocumentEventArgs
    {
        internal DocumentSavingEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSavingAsEventArgs : DocumentEventArgs
    {
        internal DocumentSavingAsEventArgs(Document document, string pathName)
            : base(document)
        {
            PathName = pathName;
        }

        public string PathName { get; }
    }

    public class DocumentSynchronizedWithCentralEventArgs : DocumentEventArgs
    {
        internal DocumentSynchronizedWithCentralEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSynchronizingWithCentralEventArgs : DocumentEventArgs
    {
        internal DocumentSynchronizingWithCentralEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class FamilyLoadedIntoDocumentEventArgs : DocumentEventArgs
    {
        internal FamilyLoadedIntoDocumentEventArgs(Document document, string familyName, string familyPath)
            : base(document)
        {
            FamilyName = familyName;
            FamilyPath = familyPath;
        }

        public string FamilyName { get; }

        public string FamilyPath { get; }
    }

    public class FamilyLoadingIntoDocumentEventArgs : DocumentEventArgs
    {
        internal FamilyLoadingIntoDocumentEventArgs(Document document, string familyName, string familyPath)
            : base(document)
        {
            FamilyName = familyName;
            FamilyPath = familyPath;
        }

        public string FamilyName { get; }

        public string FamilyPath { get; }
    }
}
