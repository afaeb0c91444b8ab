/*
 * Forwards Revit's application-level document events to the subscribers of a single Notified
 * event. The constructor attaches sixteen handlers to the ControlledApplication. Each handler
 * picks a DocumentState, an id and a document, then calls Route. Route packs these with the Revit
 * event arguments into a DocumentChangeArgs and invokes every Notified subscriber. OnException,
 * which ErrorHandler and SubscriptionFailed also expose, holds a callback taking change args and
 * an exception. CreateSubscription hands this router to a ChangeSubscription.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    sealed partial class DocumentEventRouter
    {
        /// <summary>
        /// Backing multicast delegate for Notified. It is null until the first subscriber is added
        /// and becomes null again once all are removed, which is why Route calls it through
        /// ?.Invoke.
        /// </summary>
        private StateChangedHandler rp;

        public DocumentEventRouter(Autodesk.Revit.UI.UIControlledApplication application, System.Action<DocumentChangeArgs, System.Exception> onException = null)
        {
            // Starts with a do-nothing callback, so OnException is non-null after construction
            // even when the caller passes none. A non-null callback that is passed in then
            // replaces it.
            OnException = (r0, r1) => { };
            if (onException != null)
            {
                this.OnException = onException;
            }
            // Each of the sixteen events gets its own handler, and all of them funnel into Route.
            var c = application.ControlledApplication;
            c.DocumentClosed += OnDocumentClosed;
            c.DocumentClosing += OnDocumentClosing;
            c.DocumentCreated += OnDocumentCreated;
            c.DocumentCreating += OnDocumentCreating;
            c.DocumentOpened += OnDocumentOpened;
            c.DocumentOpening += OnDocumentOpening;
            c.DocumentPrinted += OnDocumentPrinted;
            c.DocumentPrinting += OnDocumentPrinting;
            c.DocumentSaved += OnDocumentSaved;
            c.DocumentSavedAs += OnDocumentSavedAs;
            c.DocumentSaving += OnDocumentSaving;
            c.DocumentSavingAs += OnDocumentSavingAs;
            c.DocumentSynchronizedWithCentral += OnDocumentSynchronizedWithCentral;
            c.DocumentSynchronizingWithCentral += OnDocumentSynchronizingWithCentral;
            c.FamilyLoadedIntoDocument += OnFamilyLoadedIntoDocument;
            c.FamilyLoadingIntoDocument += OnFamilyLoadingIntoDocument;
        }

        /// <summary>
        /// The custom accessors add to and remove from rp directly. Removing a handler that was
        /// never added leaves rp unchanged.
        /// </summary>
        public event StateChangedHandler Notified { add { rp += value; } remove { rp -= value; } }
        public System.Action<DocumentChangeArgs, System.Exception> OnException { get; set; }

        /// <summary>
        /// The router that ResourceSource.Initialize creates; null before it runs.
        /// </summary>
        internal static DocumentEventRouter Instance => ResourceSource.DocumentManager;

        /// <summary>
        /// ErrorHandler and SubscriptionFailed are further views of OnException. Setting
        /// SubscriptionFailed replaces OnException, and its setter accepts null, unlike the
        /// constructor, which falls back to the no-op.
        /// </summary>
        internal System.Action<DocumentChangeArgs, System.Exception> ErrorHandler => OnException;

        internal System.Action<DocumentChangeArgs, System.Exception> SubscriptionFailed
        {
            get => OnException;
            set => OnException = value;
        }
        /// <summary>
        /// With no states given, params yields an empty array rather than null, so
        /// ChangeSubscription receives an empty list.
        /// </summary>
        public ChangeSubscription CreateSubscription(params DocumentState[] states) => new ChangeSubscription(this, states);

        /// <summary>
        /// Tells every subscriber of one document event, in the order they subscribed; the
        /// event's own arguments travel along as the change's data.
        /// </summary>
        void Route(DocumentState state, int documentId, System.EventArgs eventArgs, Autodesk.Revit.DB.Document document)
        {
            // The exception slot is always null here. Subscribers run synchronously inside the
            // Revit event handler. If one throws, the later ones are skipped and the exception
            // leaves the handler.
            rp?.Invoke(this, new DocumentChangeArgs(state, documentId, document, eventArgs, null));
        }

        /// <summary>
        /// Closed and Closing derive the id from their event arguments through SingletonHolder1313
        /// and Slot071. The other document events take both state and id from ConstantTable
        /// lookups, and all of them pass DocumentHolder.Document as the document.
        /// </summary>
        void OnDocumentClosed(object sender, Autodesk.Revit.DB.Events.DocumentClosedEventArgs e) => Route((DocumentState)ConstantTable.Get(43788), SingletonHolder1313.Call(e), e, DocumentHolder.Document);
        void OnDocumentClosing(object sender, Autodesk.Revit.DB.Events.DocumentClosingEventArgs e) => Route((DocumentState)ConstantTable.Get(43792), Slot071.Call(e), e, DocumentHolder.Document);
        void OnDocumentCreated(object sender, Autodesk.Revit.DB.Events.DocumentCreatedEventArgs e) => Route((DocumentState)ConstantTable.Get(43796), ConstantTable.Get(43800), e, DocumentHolder.Document);
        void OnDocumentCreating(object sender, Autodesk.Revit.DB.Events.DocumentCreatingEventArgs e) => Route((DocumentState)ConstantTable.Get(43804), ConstantTable.Get(43808), e, DocumentHolder.Document);
        void OnDocumentOpened(object sender, Autodesk.Revit.DB.Events.DocumentOpenedEventArgs e) => Route((DocumentState)ConstantTable.Get(43812), ConstantTable.Get(43816), e, DocumentHolder.Document);
        void OnDocumentOpening(object sender, Autodesk.Revit.DB.Events.DocumentOpeningEventArgs e) => Route((DocumentState)ConstantTable.Get(43820), ConstantTable.Get(43824), e, DocumentHolder.Document);
        void OnDocumentPrinted(object sender, Autodesk.Revit.DB.Events.DocumentPrintedEventArgs e) => Route((DocumentState)ConstantTable.Get(43828), ConstantTable.Get(43832), e, DocumentHolder.Document);
        void OnDocumentPrinting(object sender, Autodesk.Revit.DB.Events.DocumentPrintingEventArgs e) => Route((DocumentState)ConstantTable.Get(43836), ConstantTable.Get(43840), e, DocumentHolder.Document);
        void OnDocumentSaved(object sender, Autodesk.Revit.DB.Events.DocumentSavedEventArgs e) => Route((DocumentState)ConstantTable.Get(43844), ConstantTable.Get(43848), e, DocumentHolder.Document);
        void OnDocumentSavedAs(object sender, Autodesk.Revit.DB.Events.DocumentSavedAsEventArgs e) => Route((DocumentState)ConstantTable.Get(43852), ConstantTable.Get(43856), e, DocumentHolder.Document);
        void OnDocumentSaving(object sender, Autodesk.Revit.DB.Events.DocumentSavingEventArgs e) => Route((DocumentState)ConstantTable.Get(43860), ConstantTable.Get(43864), e, DocumentHolder.Document);
        void OnDocumentSavingAs(object sender, Autodesk.Revit.DB.Events.DocumentSavingAsEventArgs e) => Route((DocumentState)ConstantTable.Get(43868), ConstantTable.Get(43872), e, DocumentHolder.Document);
        void OnDocumentSynchronizedWithCentral(object sender, Autodesk.Revit.DB.Events.DocumentSynchronizedWithCentralEventArgs e) => Route((DocumentState)ConstantTable.Get(43876), ConstantTable.Get(43880), e, DocumentHolder.Document);
        void OnDocumentSynchronizingWithCentral(object sender, Autodesk.Revit.DB.Events.DocumentSynchronizingWithCentralEventArgs e) => Route((DocumentState)ConstantTable.Get(43884), ConstantTable.Get(43888), e, DocumentHolder.Document);
        /// <summary>
        /// The two family events read the document from their own arguments, through
        /// InstanceHolder842 and FamilyLoadingDocumentAccessor, instead of using DocumentHolder.
        /// </summary>
        void OnFamilyLoadedIntoDocument(object sender, Autodesk.Revit.DB.Events.FamilyLoadedIntoDocumentEventArgs e) => Route((DocumentState)ConstantTable.Get(43892), ConstantTable.Get(43896), e, InstanceHolder842.Call(e));
        void OnFamilyLoadingIntoDocument(object sender, Autodesk.Revit.DB.Events.FamilyLoadingIntoDocumentEventArgs e) => Route((DocumentState)ConstantTable.Get(43900), ConstantTable.Get(43904), e, FamilyLoadingDocumentAccessor.Call(e));
    }
}
