using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBexMechanical;
using Autodesk.Revit.UI;

namespace alleBex.Tests
{
    /// <summary>
    /// The add-in started once in the tests' session, as Revit starts it: the hooks register their
    /// panes and updaters once per session. The EULA is accepted; other messages are closed.
    /// </summary>
    internal static class Started
    {
        private static MechanicalApplication application;

        public static Result Result { get; private set; }

        /// <summary>The dialogs answered during the start (the EULA).</summary>
        public static List<Form> Answered { get; private set; }

        /// <summary>The acceptances kept in the user settings file just after the start.</summary>
        public static alleBex.Core.Revit.ProductInfo.EulaAcceptance[] Acceptances { get; private set; }

        public static MechanicalApplication Ensure()
        {
            if (application == null)
            {
                File.Delete(GlobalUserSettingsDataBase.GlobalUserSettingsFileName);
                application = new MechanicalApplication();
                using (Dialogs dialogs = Dialogs.Answer<EulaAcceptanceDialog>(d => Dialogs.Click(d, "AcceptSimpleButton")))
                {
                    dialogs.CloseUnexpected = true;
                    Result = application.OnStartup(ModelBuilder.Controlled);
                    Answered = dialogs.Answered;
                }
                Acceptances = GlobalUserSettingsDataBase.Load<MechanicalApplication.UserSettingsData>().EulaAcceptances;
            }
            return application;
        }
    }
}
