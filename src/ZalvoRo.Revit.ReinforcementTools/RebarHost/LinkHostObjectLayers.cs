using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using ZalvoRo.BimTreeCore.UI.Grouping;

namespace ZalvoRo.Revit.ReinforcementTools.RebarHost
{
    /// <summary>
    /// The beam link window: which configuration each beam family type of the document uses.
    /// </summary>
    public static class LinkHostObjectLayers
    {
        /// <summary>
        /// Creates and shows the window; true when the user closed it with OK.
        /// </summary>
        internal static Func<BeamLinkViewModel, bool> ShowWindow = viewModel =>
            SimpleSelectItemsMainWindow.ShowView(viewModel, new BeamLinkControl(), viewModel.Title);

        /// <summary>
        /// Succeeded when the user saved the links, Cancelled otherwise.
        /// </summary>
        public static Result ShowBeamLinkWindow(UIDocument uidoc, string title, Func<List<BeamLink>> getAllLinkInfo)
        {
            var viewModel = new BeamLinkViewModel(uidoc.Document, title, getAllLinkInfo());
            return ShowWindow(viewModel) ? Result.Succeeded : Result.Cancelled;
        }
    }
}
