using System;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The change state, pending action and validation error of one grid item. The validator
    /// returns null when the item is valid and a message otherwise.
    /// </summary>
    public class ChangeTracker
    {
        private readonly bool enableTracking;
        private readonly Func<string> validator;
        private ChangeTrackerState changeTrackerState;

        public ChangeTracker(bool enableTracking, Func<string> validator)
        {
            this.enableTracking = enableTracking;
            this.validator = validator;
        }

        /// <summary>
        /// True once the item has changed, until it is processed (Computed); only a tracking
        /// tracker becomes active.
        /// </summary>
        public bool IsActive { get; set; }

        public ChangeTrackerState ChangeTrackerState
        {
            get => changeTrackerState;
            set
            {
                changeTrackerState = value;
                if (value == ChangeTrackerState.Computed)
                {
                    IsActive = false;
                }
                else if (enableTracking && value != ChangeTrackerState.NoChange)
                {
                    IsActive = true;
                }
            }
        }

        public string ErrorMessage { get; set; }

        public string PendingActionText { get; set; }

        /// <summary>
        /// Runs the validator: a message becomes the error and puts the item in the error state.
        /// Returns true when the item is valid. A failed check is no change of the item's own, so
        /// it leaves the tracker as active as it was.
        /// </summary>
        public bool HasChanges()
        {
            ErrorMessage = validator?.Invoke();
            if (ErrorMessage == null)
            {
                return true;
            }
            changeTrackerState = ChangeTrackerState.Error;
            return false;
        }
    }
}
