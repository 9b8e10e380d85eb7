/*
 * Ribbon command that hands the beam link action to Core. Core runs the license check, opens the
 * transactions, shows the beam link window and returns that window's result to Revit.
 */
using ZalvoRo.Revit.BeamReinforcement.Core;
using System;
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Ac.Products;
using Ac.Mui;
using Autodesk.Revit.DB.Structure;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using System.Windows;
using ZalvoRo.Revit.ReinforcementTools;
using ZalvoRo.Revit.ReinforcementTools.RebarHost;

namespace ZalvoRo.Revit.BeamReinforcement.Commands
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public class cBeamLink : IExternalCommand
    {
        #region Methods

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The Action string must match a case in Core's dispatch switch, because a name with
            // no matching case runs nothing. Core also uses the string to name the transaction and
            // the undo entry.
            Core.Core core = new Core.Core()
            {
                UiApp = commandData.Application,
                Action = "cBeamLink",
                ActionParam = "cBeamLink"
            };
            core.Start();
            return core.Result;
        }
        #endregion Methods
    }
}
