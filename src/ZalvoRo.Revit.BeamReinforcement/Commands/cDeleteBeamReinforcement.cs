/*
 * Deletes beam reinforcement through Core. Revit calls the instance Execute and other code can
 * call the static Execute, and both end in Start.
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
	public class cDeleteBeamReinforcement : IExternalCommand, ISmartRevitAppWithResult
	{
		#region Methods

		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			return Execute(commandData.Application);
		}

		public static Result Execute(UIApplication UiApp)
		{
			var obj = new cDeleteBeamReinforcement();
			return obj.Start(UiApp);
		}

		public Result Start(UIApplication UiApp)
		{
			// If the delete fails or is cancelled, Core rolls back the whole transaction group, so
			// no partial deletion stays in the model.
			Core.Core core = new Core.Core()
			{
				UiApp = UiApp,
				Action = "cDeleteBeamReinforcement",
				ActionParam = string.Empty,
			};
			core.Start();
			return core.Result;
		}
		#endregion Methods
	}
}
