/*
 * Checks that raising an external event made from an ActionEventHandler runs its action with a
 * UIApplication showing the opened model.
 */
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The external event handler through which queued work reaches the host.</summary>
    public class EventTests
    {
        [Fact]
        public void ActionEventHandler_RaisedEventRunsItsAction()
        {
            TestModel model = ModelBuilder.Plan().Open();
            UIApplication ranWith = null;
            var handler = new ActionEventHandler { ExecuteAction = app => ranWith = app };

            ExternalEvent.Create(handler).Raise();

            // If the action never ran, ranWith stays null and this line throws instead of
            // asserting.
            Assert.Same(model.Document, ranWith.ActiveUIDocument.Document);
        }
    }
}
