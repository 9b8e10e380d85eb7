using Ac.Mui;
using Autodesk.Revit.UI;

namespace ZalvoRo.Revit.ReinforcementTools.Services
{
    /// <summary>
    /// The questions the tools ask when the document lacks what they need.
    /// </summary>
    public static class MessageGenerator
    {
        public static TaskDialogResult ShowFamilyWarning()
        {
            return TaskDialog.Show(Localization.GetString("labelRebarShapes", "Rebar Shapes"),
                Localization.GetString("messageNoRebarShapes", "No rebar shapes are loaded in this project. Do you want to load them?"),
                TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
        }

        /// <summary>
        /// Asks whether to load concrete families of <paramref name="categoryName"/>, the hosts
        /// (<paramref name="hostWord"/>, such as "beams") the tool reinforces.
        /// </summary>
        public static TaskDialogResult ShowStructuralFamilyWarning(string categoryName, string hostWord)
        {
            return TaskDialog.Show(categoryName,
                string.Format(Localization.GetString("messageNoConcreteFamily", "No concrete {0} family is loaded in this project, so there are no {1} to reinforce. Do you want to load families from the library?"), categoryName, hostWord),
                TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
        }

        /// <summary>
        /// Asks Revit to run its own Load Shapes command once the current command ends.
        /// </summary>
        public static void PromptToLoadShapes(UIApplication uiApp)
        {
            uiApp.PostCommand(RevitCommandId.LookupPostableCommandId(PostableCommand.LoadShapes));
        }
    }
}
