using Autodesk.Revit.DB;
using System;

namespace alleBex
{
    /// <summary>
    /// Subclasses supply the task name and the three callbacks; the document defaults to whatever
    /// was active when the task object was built.
    /// </summary>
    internal abstract class DocumentTaskBase
    {
        /// <summary>
        /// Read once at construction, so later changes to the active document do not move an
        /// existing task.
        /// </summary>
        private readonly Document taskDocument = ResourceSource.ActiveDocument;

        // The name of the task.
        public abstract string TaskName { get; }

        // The document containing the elements involved in the task.
        public virtual Document TaskDocument
        {
            get { return taskDocument; }
        }

        #region Delegates


        // The delegate that triggers the commencement of task tracking
        public Action OnStarted { get; set; }

        // The delegate that handles any action to be taken in the case of failure
        public Action<Exception> OnFailure { get; set; }

        // The delegate that handles any action to be taken when the task has completed
        public Action OnCompleted { get; set; }

        #endregion

    }
}
