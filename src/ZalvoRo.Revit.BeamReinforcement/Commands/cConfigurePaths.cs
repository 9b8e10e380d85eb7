/*
 * Ribbon command that runs Core with the path configuration action. Core then shows the repository
 * path dialog with the help address attached.
 */
using ZalvoRo.Revit.BeamReinforcement.Core;
using System;
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Ac.Products;
using Ac.Mui;

namespace ZalvoRo.Revit.BeamReinforcement.Commands
{
	[Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
	public class cConfigurePaths : IExternalCommand
	{
		#region Methods

		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Core does not assign Result for this action, so its earlier value decides whether
			// the run is committed or rolled back.
			Core.Core core = new Core.Core()
			{
				UiApp = commandData.Application,
				Action = "cConfigurePaths",
				ActionParam = "cConfigurePaths"
			};
			core.Start();
			return core.Result;
		}

		#endregion Methods
	}
}
