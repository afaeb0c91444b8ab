// Stand-in of the Revit API (the application and its document events) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public enum LanguageType
    {
        Unknown = -1,
        English_USA,
        German,
        Spanish,
        French,
        Italian,
        Dutch,
        Chinese_Simplified,
        Chinese_Traditional,
        Japanese,
        Korean,
        Russian,
        Czech,
        Polish,
        Hungarian,
        Portuguese_Brazilian,
        English_GB,
    }

    /// <summary>The session: its open documents, shared parameter file and document events.</summary>
    public class Application
    {
        private readonly List<Document> documents = new List<Document>();

        public Application()
        {
            Create = new Creation.Application();
        }

        public Creation.Application Create { get; }

        public LanguageType Language { get; set; } = LanguageType.English_USA;

        public string Username { get; set; } = Environment.UserName;

        public AddInId ActiveAddInId { get; set; }

        public string SharedParametersFilename { get; set; } = string.Empty;

        public string VersionNumber { get; set; } = "2024";

        public string VersionBuild { get; set; } = "stand-in";

        public IList<Document> Documents => documents.ToList();

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized;

        public event EventHandler<DocumentChangedEventArgs> DocumentChanged;

        public event EventHandler<DocumentClosedEventArgs> DocumentClosed;

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;

        /// <summary>
        /// Nothing in this stub raises DocumentCreating, DocumentCreated, the printing events or
        /// the synchronizing events, unlike Revit, which raises them when a document is created,
        /// printed or synchronized with central.
        /// </summary>
        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;

        public event EventHandler<DocumentCreatingEventArgs> DocumentCreating;

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;

        public event EventHandler<DocumentOpeningEventArgs> DocumentOpening;

        public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted;

        public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting;

        public event EventHandler<DocumentSavedEventArgs> DocumentSaved;

        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs;

        public event EventHandler<DocumentSavingEventArgs> DocumentSaving;

        public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs;

        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral;

        public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral;

        public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument;

        public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument;

        /// <summary>The shared parameter file named by SharedParametersFilename, or null when there is none.</summary>
        public DefinitionFile OpenSharedParameterFile() =>
            System.IO.File.Exists(SharedParametersFilename) ? new DefinitionFile(SharedParametersFilename) : null;

        /// <summary>Opens a model file of the stand-in's own format (see ModelFile).</summary>
        public Document OpenDocumentFile(string fileName)
        {
            DocumentOpening?.Invoke(this, new DocumentOpeningEventArgs(fileName));
            Document document = ModelFile.Read(this, fileName);
            documents.Add(document);
            DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(document));
            return document;
        }

        /// <summary>Tells the add-ins that the host has started (the UI stand-in calls this after OnStartup).</summary>
        internal void RaiseApplicationInitialized() => ApplicationInitialized?.Invoke(this, new ApplicationInitializedEventArgs());

        internal void CloseDocument(Document document, bool saveModified)
        {
            DocumentClosing?.Invoke(this, new DocumentClosingEventArgs(document, document.GetHashCode()));
            if (saveModified && document.IsModified)
                document.Save();
            documents.Remove(document);
            DocumentClosed?.Invoke(this, new DocumentClosedEventArgs(document.GetHashCode()));
        }

        internal void RaiseSaving(Document document, string path, bool before)
        {
            // The event pair is chosen by the path alone: a save to PathName raises DocumentSaving
            // and DocumentSaved, and any other path raises the SavingAs pair. Revit chooses it by
            // whether Save or SaveAs was called.
            bool saveAs = path != document.PathName;
            if (before && saveAs)
                DocumentSavingAs?.Invoke(this, new DocumentSavingAsEventArgs(document, path));
            else if (before)
                DocumentSaving?.Invoke(this, new DocumentSavingEventArgs(document));
            else if (saveAs)
                DocumentSavedAs?.Invoke(this, new DocumentSavedAsEventArgs(document));
            else
                DocumentSaved?.Invoke(this, new DocumentSavedEventArgs(document));
        }

        internal void RaiseDocumentChanged(Document document, ChangeSet changes) =>
            DocumentChanged?.Invoke(this, new DocumentChangedEventArgs(document, changes));

        internal void RaiseFamilyLoaded(Document document, string familyName, string path, bool before)
        {
            if (before)
                FamilyLoadingIntoDocument?.Invoke(this, new FamilyLoadingIntoDocumentEventArgs(document, familyName, path));
            else
                FamilyLoadedIntoDocument?.Invoke(this, new FamilyLoadedIntoDocumentEventArgs(document, familyName, path));
        }
    }

    /// <summary>The application as an add-in sees it while it starts: the same events.</summary>
    public class ControlledApplication
    {
        private readonly Application application;

        public ControlledApplication(Application application)
        {
            this.application = application;
        }

        public LanguageType Language => application.Language;

        public string VersionNumber => application.VersionNumber;

        public string VersionBuild => application.VersionBuild;

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized { add => application.ApplicationInitialized += value; remove => application.ApplicationInitialized -= value; }

        public event EventHandler<DocumentChangedEventArgs> DocumentChanged { add => application.DocumentChanged += value; remove => application.DocumentChanged -= value; }

        public event EventHandler<DocumentClosedEventArgs> DocumentClosed { add => application.DocumentClosed += value; remove => application.DocumentClosed -= value; }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing { add => application.DocumentClosing += value; remove => application.DocumentClosing -= value; }

        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated { add => application.DocumentCreated += value; remove => application.DocumentCreated -= value; }

        public event EventHandler<DocumentCreatingEventArgs> DocumentCreating { add => application.DocumentCreating += value; remove => application.DocumentCreating -= value; }

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened { add => application.DocumentOpened += value; remove => application.DocumentOpened -= value; }

        public event EventHandler<DocumentOpeningEventArgs> DocumentOpening { add => application.DocumentOpening += value; remove => application.DocumentOpening -= value; }

        public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted { add => application.DocumentPrinted += value; remove => application.DocumentPrinted -= value; }

        public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting { add => application.DocumentPrinting += value; remove => application.DocumentPrinting -= value; }

        public event EventHandler<DocumentSavedEventArgs> DocumentSaved { add => application.DocumentSaved += value; remove => application.DocumentSaved -= value; }

        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs { add => application.DocumentSavedAs += value; remove => application.DocumentSavedAs -= value; }

        public event EventHandler<DocumentSavingEventArgs> DocumentSaving { add => application.DocumentSaving += value; remove => application.DocumentSaving -= value; }

        public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs { add => application.DocumentSavingAs += value; remove => application.DocumentSavingAs -= value; }

        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral { add => application.DocumentSynchronizedWithCentral += value; remove => application.DocumentSynchronizedWithCentral -= value; }

        public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral { add => application.DocumentSynchronizingWithCentral += value; remove => application.DocumentSynchronizingWithCentral -= value; }

        public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument { add => application.FamilyLoadedIntoDocument += value; remove => application.FamilyLoadedIntoDocument -= value; }

        public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument { add => application.FamilyLoadingIntoDocument += value; remove => application.FamilyLoadingIntoDocument -= value; }
    }
}
