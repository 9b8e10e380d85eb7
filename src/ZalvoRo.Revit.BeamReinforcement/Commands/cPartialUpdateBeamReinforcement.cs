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
    public class cPartialUpdateBeamReinforcement : IExternalCommand, ISmartRevitAppWithResult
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
        /// Static entry point taking only the UI application; a new command instance is made for
        /// each call, so no state carries over.
        /// </summary>
        public static Result Execute(UIApplication UiApp)
        {
            var command = new cPartialUpdateBeamReinforcement();
            return command.Start(UiApp);
        }

        public Result Start(UIApplication UiApp)
        {
            // Action is this class name, read by reflection, so renaming the class changes what
            // the core is asked to do; ActionParam stays empty.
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
