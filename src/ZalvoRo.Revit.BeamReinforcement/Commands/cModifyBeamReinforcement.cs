using System;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.AppApi.Controllers.Interfaces;
using ZalvoRo.Revit.BeamReinforcement.Core;

namespace ZalvoRo.Revit.BeamReinforcement.Commands
{
    /// <summary>
    /// This class is the external command that handles the command when user presses the command button.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cModifyBeamReinforcement : IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// The main Execute method (inherited from IExternalCommand) must be public
        /// </summary>
        public Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            // Delegates to the static entry so the ribbon button and other callers of
            // Execute(UIApplication) share one path.
            return Execute(commandData.Application);
        }
        /// <summary>
        /// Static entry point taking only the UI application; it creates a fresh command instance
        /// per call, so no state carries between runs.
        /// </summary>
        public static Result Execute(UIApplication UiApp)
        {
            var command = new cModifyBeamReinforcement();
            return command.Start(UiApp);
        }

        public Result Start(UIApplication UiApp)
        {
            // Action is this class name, taken by reflection; renaming the class changes the
            // action the core receives. ActionParam is empty here.
            Core.Core core = new Core.Core()
            {
                UiApp = UiApp,
                Action = MethodBase.GetCurrentMethod().DeclaringType?.Name,
                ActionParam = ""
            };

            core.Start();
            return core.Result;
        }
    }
}
