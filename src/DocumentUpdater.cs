/*
 * Holds the configuration of a Revit document updater as plain mutable state: identity, priority,
 * firing flags, triggers, condition delegates, an exception filter and failure text. Nothing here
 * registers or runs an updater; the properties only store values for other code to read. The
 * constructor seeds two flags from ConstantTable and creates empty trigger and condition lists, so
 * both lists are non-null right after construction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using System;
using System.Collections.Generic;

namespace alleBex
{
  internal class DocumentUpdater
  {
		#region Fields

		private string _additionalInformation; //*placeholder for any useful information*
		private ChangePriority _priority;
		private Guid _id;
		private string _name;
		private bool _isLicenseProtected;
		private bool _fireOnFamilyDocuments;
		private bool _fireOnUpgradingDocuments;
		private bool _fireWhilePerformingWorksharingSync;
		/// <summary>
		/// Readonly and exposed through a getter only, so callers add or remove triggers on this
		/// one list rather than replacing it.
		/// </summary>
		private readonly List<UpdaterTrigger> _triggers;
		private List<Func<bool>> _requirements;
		private Func<Exception, bool> _customExceptionHandler;
		private string _failureGuid;
		private string _failureMessage;

		#endregion Fields

		#region Properties

		public string AdditionalInformation { get => _additionalInformation; set => _additionalInformation = value; }
		public ChangePriority ChangePriority { get => _priority; set => _priority = value; }
		public Guid Id { get => _id; set => _id = value; }
		public string Name { get => _name; set => _name = value; }
		public bool IsLicenseProtected { get => _isLicenseProtected; set => _isLicenseProtected = value; }
		public bool FireOnFamilyDocuments { get => _fireOnFamilyDocuments; set => _fireOnFamilyDocuments = value; }
		public bool FireOnUpgradingDocuments { get => _fireOnUpgradingDocuments; set => _fireOnUpgradingDocuments = value; }
		public bool FireWhilePerformingWorksharingSync { get => _fireWhilePerformingWorksharingSync; set => _fireWhilePerformingWorksharingSync = value; }
		public List<UpdaterTrigger> Triggers => _triggers;
		/// <summary>
		/// Unlike Triggers, the condition list can be swapped out entirely, and a caller may set it
		/// to null.
		/// </summary>
		public List<Func<bool>> Conditions { get => _requirements; set => _requirements = value; }
		public Func<Exception, bool> ExceptionFilter { get => _customExceptionHandler; set => _customExceptionHandler = value; }
		public string FailureId { get => _failureGuid; set => _failureGuid = value; }
		public string FailureText { get => _failureMessage; set => _failureMessage = value; }
		public bool AllowRetry { get; set; }
		public bool SkipAfterFailure { get; set; }
		public bool ShowDialog { get; set; }
		public bool RequireTransaction { get; set; }
		public string VendorId { get; set; }
		public string VendorDescription { get; set; }

		#endregion Properties

		#region Constructors

		public DocumentUpdater()
    {
			// Each flag is true when the table returns any nonzero value for its key, and false
			// for zero.
			this._isLicenseProtected = ConstantTable.GetInt32(1024) != 0;
			this._fireWhilePerformingWorksharingSync = ConstantTable.GetInt32(1028) != 0;
			this._triggers = new List<UpdaterTrigger>();
			this._requirements = new List<Func<bool>>();
			// The default filter returns false for OperationCanceledException, including its
			// subclasses, and true for any other exception.
			this._customExceptionHandler = (exception) => !((exception is OperationCanceledException));
		}

		#endregion
	}
}
