/*
 * Opens the help page in the browser without going through Core, so no license check or
 * transaction is involved. Core also reads GetHelpURL for its app-domain setup and for the paths
 * dialog.
 */
using Ac.AppApi.Controllers.Interfaces;
using Ac.Gui.Controls;
using Ac.Mui;
using Ac.Products;
using ZalvoRo.Utilities.AppDomainUtils;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.BeamReinforcement.Commands
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public class cEHelp : IExternalCommand, ISmartRevitAppWithResult
    {
        #region Methods

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Execute(commandData.Application);
        }

        public static Result Execute(UIApplication UiApp)
        {
            var obj = new cEHelp();
            return obj.Start(UiApp);
        }

        /// <summary>
        /// Picks the address in this order: a non-blank address from the app-domain configuration,
        /// then the component's EHelpUrl parameter whenever it is not null (even if it is empty),
        /// then the built-in fallback.
        /// </summary>
        public static string GetHelpURL()
        {
            string helpUrl = ConfigAppDomain.GetHelpAdress(CurrentComponent.Component);

            if (!string.IsNullOrWhiteSpace(helpUrl))
            {
                return helpUrl;
            }
            else if (CurrentComponent.Component.Parameters.GetValue("EHelpUrl") != null)
            {
                return CurrentComponent.Component.Parameters.GetValue("EHelpUrl");
            }
            else
            {
                string defaultUrl = "https://docs.vendor.example/3d-modeling-and-design/precast-concrete/beam-reinforcement";
                return defaultUrl;
            }
        }

        public Result Start(UIApplication UiApp)
        {
            HttpLinkLauncher.OpenLink(GetHelpURL());
            // Reports success once the link launcher returns, whatever the browser does.
            return Result.Succeeded;
        }
        #endregion Methods
    }
}
