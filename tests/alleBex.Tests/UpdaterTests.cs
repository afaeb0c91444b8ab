using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The updaters that the hooks and rule forms register (UpdaterBuilder, ElementUpdater).</summary>
    public class UpdaterTests
    {
        private static void SetComments(TestModel model, string value)
        {
            using (var t = new Transaction(model.Document, "edit"))
            {
                t.Start();
                model[100].LookupParameter("Comments").Set(value);
                t.Commit();
            }
        }

        /// <summary>
        /// An updater is licence-protected unless told otherwise, so it does nothing while sign-in fails;
        /// behind the licence it runs on changes of its class, except inside RunGuarded.
        /// </summary>
        [Fact]
        public void Updater_RunsOnChangesOfItsClassOnlyBehindTheLicenceAndOutsideRunGuarded()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10, fields: new { parameters = new[] { ModelBuilder.Parameter("Comments", "a") } }).Open();
            var changed = new List<ElementId>();
            ElementUpdater updater = new UpdaterBuilder()
                .WithId(Guid.NewGuid().ToString())
                .WithName("Test updater")
                .TriggerOn<Pipe>(Element.GetChangeTypeAny())
                .Build();
            updater.Changed += (sender, data) => changed.AddRange(data.GetModifiedElementIds());
            updater.Register(model.Document, true);

            SetComments(model, "b");
            Assert.Empty(changed);

            updater.Configuration.IsLicenseProtected = false;
            SetComments(model, "c");
            updater.RunGuarded(() => SetComments(model, "d"));

            Assert.Equal(new[] { new ElementId(100) }, changed);
        }
    }
}
