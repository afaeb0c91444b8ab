using System; // EventHandler, EventArgs, InvalidOperationException
using System.Collections.Generic; // .NET's List type
using System.Linq; // .NET's List extensions
using Autodesk.Revit.DB; // All Revit's database types.

namespace alleBex
{
    class UpdaterTrigger
    {
        private ElementFilter filter;
        private ChangeType changeType;

        public UpdaterTrigger(ElementFilter filter, ChangeType changeType)
        {
            Filter = filter;
            ChangeType = changeType;
        }

        public ElementFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        public ChangeType ChangeType
        {
            get { return changeType; }
            set { changeType = value; }
        }

        /// <summary>
        /// Adds this trigger to the updater, for one document when given, else for all documents.
        /// </summary>
        /// <param name="updaterId">Updater the trigger belongs to.</param>
        /// <param name="document">Document the trigger applies to, or null for all documents.</param>
        public void RegisterTrigger(UpdaterId updaterId, Document document = null)
        {
            // The document scope must match the updater's registration scope that Register chose,
            // so a trigger is added with that same scope.
            if (document != null)
                Autodesk.Revit.DB.UpdaterRegistry.AddTrigger(updaterId, document, Filter, ChangeType);
            else
                Autodesk.Revit.DB.UpdaterRegistry.AddTrigger(updaterId, Filter, ChangeType);
        }
    }
}
