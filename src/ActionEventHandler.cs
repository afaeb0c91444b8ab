/*
 * Wraps an Action<UIApplication> and a Func<string>, each settable through a property, as a Revit
 * IExternalEventHandler, whose Execute and GetName Revit calls when the linked external event is
 * raised.
 */
using Autodesk.Revit.UI;
using alleBexMechanical;
using System;


namespace alleBex
{
    class ActionEventHandler : IExternalEventHandler
    {
        Action<UIApplication> executeAction;
        Func<string> getNameFunc;
        public ActionEventHandler() { }
        public Action<UIApplication> ExecuteAction
        {
            get { return executeAction; }
            set { executeAction = value; }
        }
        public Func<string> GetNameFunc
        {
            get { return getNameFunc; }
            set { getNameFunc = value; }
        }
        /// <summary>
        /// Revit calls this in its API context; the work is passed to ActionInvoker together with
        /// the application object rather than run here.
        /// </summary>
        public void Execute(UIApplication app)
        {
            ActionInvoker.Call(InstanceHolder446.Invoke(this), app);
        }
        public string GetName()
        {
            return BriskSpindle.Call(StaticHolder0894.Invoke(this));
        }
    }
}
