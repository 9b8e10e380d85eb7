using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using ZalvoRo.Revit.BeamReinforcement.Menu;
using ZalvoRo.Licensing;
using Ac.Mui;
using ZalvoRo.Utilities;
using ZalvoRo.Utilities.AppDomainUtils;

namespace ZalvoRo.Revit.BeamReinforcement.Applications
{
    /// <summary>
    /// Represents an external application. Implement this interface to allow Autodesk Revit to load your external application. 
    /// </summary>
    /// <see cref="http://help.autodesk.com/view/RVT/2015/ENU/?guid=Revit_API_Revit_API_Developers_Guide_Revit_Platform_API_Revit_Add_Ins_External_Applications_Introduction_html"/>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class StartUp : IExternalApplication
    {
        /// <summary>
        /// Implement this method to implement the external application which should be called when Revit starts
        /// before a file or default template is actually loaded.
        /// </summary>
        /// <param name="application">An object that is passed to the external application which contains the controlled application.</param>
        /// <returns>Return the status of the external application. A result of Failed will prevent the
        /// application from running, and Revit will unload it from memory.</returns>
        public Result OnStartup(UIControlledApplication application)
        {
            // The culture is reset before the licence check and the menu build, so both run under
            // the original culture.
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();

            // Returning Failed makes Revit unload the add-in, so no menu is built without a
            // passing check.
            if (!CheckCurrentPackageAndSoftware.Check())
            {
                return Result.Failed;
            }
            // Set before Create, so code that reads this flag sees it already true.
            CreateMenu.InitializedFromRevitStartUp = true;
            // Create sets the same language again, so either line alone gives the same result.
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            CreateMenu.Create(application);
            return Result.Succeeded;
        }

        /// <summary>
        /// Implement this method to implement the external application which should be called when 
        /// Revit is about to exit. 
        /// </summary>
        /// <param name="application">An object that is passed to the external application 
        /// which contains the controlled application.</param>
        /// <returns>Return the status of the external application. A result of Failed will be ignored.</returns>
        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
