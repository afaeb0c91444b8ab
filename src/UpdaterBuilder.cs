/*
 * Builds an updater by filling one DocumentUpdater step by step and then wrapping it in an
 * ElementUpdater. Every setter changes that one configuration and returns the builder so calls
 * chain. Build should come last: the ElementUpdater constructor reads Id, FailureId and
 * FailureText once, to make its updater id and failure definition.
 */
using System; // EventHandler, EventArgs, InvalidOperationException
using System.Collections.Generic; // .NET's List type
using System.Linq; // .NET's List extensions
using Autodesk.Revit.DB; // All Revit's database types.

namespace alleBex
{
    // This builder follows the builder pattern so that clients may
    // configure the updater step by step and then build the final product.
    // Each configuration method returns a self-reference so calls can be chained together.
    class UpdaterBuilder
    {
        private readonly DocumentUpdater configuration;

        public UpdaterBuilder() { configuration = new DocumentUpdater(); }

        DocumentUpdater Configuration { get { return configuration; } }

        public UpdaterBuilder WithName(string name)
        {
            Configuration.Name = name;
            return this;
        }

        public UpdaterBuilder WithChangePriority(ChangePriority changePriority)
        {
            Configuration.ChangePriority = changePriority;
            return this;
        }

        public UpdaterBuilder WithId(string id)
        {
            // A string that is not a valid GUID throws here; this value becomes the updater's id
            // when Build runs.
            Configuration.Id = new Guid(id);
            return this;
        }

        public UpdaterBuilder WithFailureText(string failureText)
        {
            // The caller's text is inserted into a format string from resources, so FailureText
            // holds the finished message rather than the raw argument.
            Configuration.FailureText = string.Format(ResourceSource.Culture, ParameterIds.GetString(4653), failureText);
            return this;
        }

        public UpdaterBuilder WithTriggers(IEnumerable<UpdaterTrigger> triggers)
        {
            Configuration.Triggers.AddRange(triggers);
            return this;
        }

        public UpdaterBuilder AddTrigger(UpdaterTrigger trigger)
        {
            Configuration.Triggers.Add(trigger);
            return this;
        }

        public UpdaterBuilder TriggerOn<TFilter>(ChangeType changeType, bool inverted = false)
        {
            // The filter matches elements of class TFilter, or with inverted set, every other
            // element.
            return AddTrigger(new UpdaterTrigger(new ElementClassFilter(typeof(TFilter), inverted), changeType));
        }

        public UpdaterBuilder WithCondition(Func<bool> condition)
        {
            // ElementUpdater.AllConditionsMet checks these; if any returns false, Register skips
            // registration and removes the updater's triggers.
            Configuration.Conditions.Add(condition);
            return this;
        }

        public UpdaterBuilder WithExceptionFilter(Func<Exception, bool> exceptionFilter)
        {
            Configuration.ExceptionFilter = exceptionFilter;
            // When this filter returns false for an exception, Execute drops it without recording
            // it or posting a failure.
            return this;
        }

        public UpdaterBuilder AllowRetry()
        {
            Configuration.AllowRetry = true;
            return this;
        }

        public UpdaterBuilder SkipAfterFailure()
        {
            // Execute then stops as soon as an error is recorded for this id; that record is
            // static, so it lasts for the whole process.
            Configuration.SkipAfterFailure = true;
            return this;
        }

        public UpdaterBuilder ShowDialog()
        {
            Configuration.ShowDialog = true;
            return this;
        }

        public UpdaterBuilder RequireTransaction()
        {
            Configuration.RequireTransaction = true;
            return this;
        }

        public UpdaterBuilder WithVendorInfo(string vendorId, string vendorDescription)
        {
            Configuration.VendorId = vendorId;
            Configuration.VendorDescription = vendorDescription;
            return this;
        }

        public ElementUpdater Build()
        {
            var updater = new ElementUpdater(Configuration);
            UpdaterRegistry.RegisterUpdater(updater);
            return updater;
        }
    }
}
