using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// A registry of the element updaters associated with this application.
    /// </summary>
    internal static class UpdaterRegistry
    {
        #region properties

        /// <summary>
        /// The list of updaters associated with this application.
        /// </summary>
        private static readonly List<ElementUpdater> updaters;

        /// <summary>
        /// Gets the list of updaters associated with this application.
        /// </summary>
        private static List<ElementUpdater> UpdaterList
        {
            get { return updaters; }
        }

        /// <summary>
        /// Gets the registered Updater list.
        /// </summary>
        /// <value>
        /// The registered Updater list.
        /// </value>
        public static ElementUpdater[] AllUpdaters => UpdaterList.ToArray();

        /// <summary>
        /// Gets the add-in identifier.
        /// </summary>
        /// <value>
        /// The add-in identifier.
        /// </value>
        public static AddInId UpdaterAddInId => ResourceSource.RevitAddInId;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes static members of the <see cref="UpdaterRegistry"/> class.
        /// </summary>
        static UpdaterRegistry()
        {
            //Create the registry
            updaters = new List<ElementUpdater>();
        }

        #endregion

        #region members

        /// <summary>
        /// Registers the specified Updater (if not already).
        /// </summary>
        /// <param name="updater">The Updater Instance.</param>
        internal static void RegisterUpdater(ElementUpdater updater)
        {
            //Check if we already exists
            if (!UpdaterList.Contains(updater))
            {
                //Add the Updater to the list
                UpdaterList.Add(updater);

                //Associates the Updater with the document
                updater.Register(ResourceSource.Document);

                // EndScope is called right after registration and only for updaters newly added
                // here.
                updater.EndScope();
            }
        }

        /// <summary>
        /// Checks the conditions of all registered updaters.
        /// </summary>
        public static void RegisterAllUpdaters()
        {
            // A copy of the list is taken so the loop does not walk the live registry.
            ElementUpdater[] allUpdaters = AllUpdaters;
            // Despite the method name, this only calls AllConditionsMet on each updater and
            // ignores its result.
            Array.ForEach(allUpdaters, updater => updater.AllConditionsMet());
        }

        #endregion
    }
}
