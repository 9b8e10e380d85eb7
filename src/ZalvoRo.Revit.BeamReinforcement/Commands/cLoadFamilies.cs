using System;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ZalvoRo.Revit.BeamReinforcement.Core;


namespace ZalvoRo.Revit.BeamReinforcement.Commands
{
    /// <summary>
    /// This class is the external command that handles the command when user presses the command button.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cLoadFamilies : IExternalCommand
    {

        /// <summary>
        /// Runs the shared core with both Action and ActionParam set to this class name, so the
        /// core's dispatch is keyed by the command's type name and renaming the class changes which
        /// action runs.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core.Core core = new Core.Core()
            {
                UiApp = commandData.Application,
                Action = MethodBase.GetCurrentMethod().DeclaringType?.Name,
                ActionParam = MethodBase.GetCurrentMethod().DeclaringType?.Name
            };

            // Result is read only after Start returns, so it reflects whatever the core set while
            // the action ran.
            core.Start();
            return core.Result;
        }
    }
}
