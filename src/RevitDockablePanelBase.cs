namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Events;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Represents a Common base for dockable panels.
    /// </summary>
    internal abstract class RevitDockablePanelBase : XtraUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RevitDockablePanelBase"/> class.
        /// </summary>
        protected RevitDockablePanelBase()
        {
        }

        /// <summary>
        /// Gets or sets the Provider that is hosting this Form.
        /// </summary>
        public IDockablePaneHost Provider
        {
            get;
            private set;
        }

        public IDockablePaneHost Host => Provider;

        /// <summary>
        /// Registers the panel as shown.
        /// </summary>
        /// <param name="e">E.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Neither OnLoad nor OnHandleDestroyed calls the base method, so handlers attached to
            // the Load and HandleDestroyed events are not raised.
            DockablePaneRegistry.OnPaneShown(this);
        }

        /// <summary>
        /// Registers the panel as hidden.
        /// </summary>
        /// <param name="e">E.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            DockablePaneRegistry.OnPaneHidden(this);
        }

        /// <summary>
        /// Called when the Control is Initialized.
        /// </summary>
        /// <param name="provider">The Controller.</param>
        internal void Initialize(IDockablePaneHost provider)
        {
            Provider = provider;

            var application = InstanceHolder0817.GetApplication();
            // Removing each handler before adding it keeps a repeated Initialize call from
            // attaching these handlers twice.
            application.DockableFrameFocusChanged -= ViewActivateDeactivate;
            application.DockableFrameFocusChanged += ViewActivateDeactivate;
            application.DockableFrameVisibilityChanged -= ViewVisibilityChanged;
            application.DockableFrameVisibilityChanged += ViewVisibilityChanged;
            // This handler is not removed first, so each call to Initialize adds another
            // subscription and highlighting runs once per call.
            application.SelectionChanged += HandleSelectionChanged;
        }

        /// <summary>
        /// Handles the selection changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void HandleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any exception from the visibility check or from HighlightElements is swallowed, so a
            // failing subclass does not stop the selection event.
            try
            {
                // Selection changes are ignored while the hosting pane is hidden.
                if (Provider.IsVisible)
                {
                    var selection = e.GetSelectedElements();
                    HighlightElements(selection);
                }

                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the dockable frame visibility changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void ViewVisibilityChanged(object sender, DockableFrameVisibilityChangedEventArgs e)
        {
            // A pane is matched by building its id from Provider.Label, so the label must hold a
            // valid Guid string; otherwise the Guid constructor throws here.
            if (e.PaneId != new DockablePaneId(new Guid(Provider.Label)))
            {
                return;
            }

            // Without authentication, showing the pane queues a deferred visibility reset and
            // skips the subclass notification; hiding it does nothing.
            if (!LorbenixSession.IsAuthenticated())
            {
                if (e.DockableFrameShown)
                {
                    SingletonHolder076.GetInstance().Execute(ParameterIds.GetString(96506), new Action(ViewDeactivatedDeferred));
                    return;
                }
            }
            else
            {
                OnVisibilityChanged(e.DockableFrameShown);
                // The stored selection arguments are replayed so the panel highlights the current
                // selection as soon as it becomes visible.
                HandleSelectionChanged(null, SelectionChangedArgsHolder.SelectionChangedArgs);
            }
        }

        /// <summary>
        /// Handles the panel being shown or hidden.
        /// </summary>
        /// <param name="isActivated">true when is shown.</param>
        protected virtual void OnVisibilityChanged(bool isActivated)
        {
        }

        /// <summary>
        /// Handles the docking View Focus Changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void ViewActivateDeactivate(object sender, DockableFrameFocusChangedEventArgs e)
        {
            if (e.PaneId == new DockablePaneId(new Guid(Provider.Label)))
            {
                OnFocusChanged(e.FocusGained);
            }
        }

        /// <summary>
        /// Handles the panel gaining or losing focus.
        /// </summary>
        /// <param name="isActivated">true when is Activated.</param>
        protected virtual void OnFocusChanged(bool isActivated)
        {
        }

        /// <summary>
        /// Gets a value indicating whether the panel can be updated.
        /// </summary>
        public virtual bool CanUpdate
        {
            get
            {
                // The value is read on every access rather than cached.
                return ConstantTable.GetInt32(22108) != 0;
            }
        }

        /// <summary>
        /// Refreshes the panel content.
        /// </summary>
        public new virtual void Refresh()
        {
        }

        /// <summary>
        /// Highlights the given elements.
        /// </summary>
        /// <param name="activeElementIds">Active Elements.</param>
        public virtual void HighlightElements(ICollection<ElementId> activeElementIds)
        {
        }

        /// <summary>
        /// Resets the visibility of the hosting provider.
        /// </summary>
        private void ViewDeactivatedDeferred()
        {
            // This runs through the deferred call queued when an unauthenticated user shows the
            // pane.
            Provider.IsVisible = ConstantTable.GetInt32(22112) != 0;
        }
    }
}
