/*
 * Opens the beam reinforcement configuration window through Core. Revit enters through the
 * instance Execute and other code through the static Execute, and both create a fresh instance
 * whose Start runs Core with an empty parameter.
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
	public class cBeamReinforcementConfigurator : IExternalCommand, ISmartRevitAppWithResult
	{
		#region Methods

		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			return Execute(commandData.Application);
		}

		public static Result Execute(UIApplication UiApp)
		{
			var obj = new cBeamReinforcementConfigurator();
			return obj.Start(UiApp);
		}

		public Result Start(UIApplication UiApp)
		{
			// Core's case for this action shows the window without assigning Result, so the value
			// returned is whatever Result held before the switch.
			Core.Core core = new Core.Core()
			{
				UiApp = UiApp,
				Action = "cBeamReinforcementConfigurator",
				ActionParam = string.Empty
			};
			core.Start();
			return core.Result;
		}

		#endregion Methods
	}
}
