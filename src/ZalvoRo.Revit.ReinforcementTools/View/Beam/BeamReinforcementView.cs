using System;
using Autodesk.Revit.UI;
using ZalvoRo.BimTreeCore.UI.Grouping;
using ZalvoRo.Revit.ReinforcementTools.Enums;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;

namespace ZalvoRo.Revit.ReinforcementTools.View.Beam
{
    /// <summary>
    /// The beam reinforcement configurator: lists, edits and saves the configurations of the
    /// current unit system.
    /// </summary>
    public static class BeamReinforcementView
    {
        /// <summary>
        /// Creates and shows the window; true when the user closed it with OK.
        /// </summary>
        internal static Func<BeamReinforcementViewModel, bool> ShowWindow = viewModel =>
            SimpleSelectItemsMainWindow.ShowView(viewModel, new BeamReinforcementControl(), viewModel.Title);

        /// <summary>
        /// With <paramref name="useInputFromView"/> the window opens on <paramref name="input"/> and
        /// returns the configuration the user chose (null on cancel); otherwise it returns null.
        /// Without <paramref name="showWindow"/> nothing is shown and the input is returned as chosen.
        /// New bar type choices belong to <paramref name="ownerProperty"/>.
        /// </summary>
        public static BeamReinforcementConfiguration ShowForm(UIApplication uiApp, string title, BeamReinforcementConfiguration input, bool showWindow, bool useInputFromView, OwnerProperty ownerProperty)
        {
            var viewModel = new BeamReinforcementViewModel(uiApp.ActiveUIDocument.Document, title, useInputFromView ? input : null, ownerProperty);
            if (showWindow && !ShowWindow(viewModel))
            {
                return null;
            }
            return useInputFromView ? viewModel.SelectedConfiguration : null;
        }
    }
}
