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
    public class cUpdateBeamReinforcement : IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// The main Execute method (inherited from IExternalCommand) must be public
        /// </summary>
        public Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            // Delegates to the static entry so the ribbon button and callers of
            // Execute(UIApplication) share one path.
            return Execute(commandData.Application);
        }

        /// <summary>
        /// Static entry point taking only the UI application; each call builds a new command
        /// instance, so runs share no instance state.
        /// </summary>
        public static Result Execute(UIApplication UiApp)
        {
            var command = new cUpdateBeamReinforcement();
            return command.Start(UiApp);
        }

        public Result Start(UIApplication UiApp)
        {
            // Action is this class name, read by reflection, so a rename changes the action sent
            // to the core; ActionParam is empty.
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
