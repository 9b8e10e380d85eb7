/*
 * Collects the settings for one tree tab that can add and remove copies of itself, and turns them
 * into a TreeViewTabProviderWithAddRemove in Build. Each setter stores its value and returns the
 * same builder, so calls chain and values persist across Build calls. A builder reused for several
 * tabs keeps whatever was set last unless a setter overwrites it. The add and remove actions go to
 * the provider's constructor, and the other values are assigned afterwards in an object
 * initializer.
 */
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.Wpf.Extensions.EventsHandlers.WeakAction;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        /// <summary>
        /// Used as the tab's inner image unless SetTabInnerImage replaces it; once it is replaced,
        /// later builds from this builder keep the new path.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\" +
                                        "Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";

        /// <summary>
        /// Starts a builder holding only the default inner image; all other fields begin null or
        /// false.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew() => new AddRemoveConfigurationTabBuilder();

        private string _tagName;
        private string _displayName;
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        public AddRemoveConfigurationTabBuilder SetTagName(
            string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(
            string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(
            string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(
            WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(
            WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(
            object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Each call builds a new provider from the current field values without resetting them, so
        /// two Build calls in a row give providers with identical settings.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build() => new TreeViewTabProviderWithAddRemove(
            _addTabAction,
            _removeTabAction)
        {
            TAG = _tagName,
            DisplayName = _displayName,
            TabInnerImage = _tabInnerImage,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
            Data = _dataContext
        };
    }
}
