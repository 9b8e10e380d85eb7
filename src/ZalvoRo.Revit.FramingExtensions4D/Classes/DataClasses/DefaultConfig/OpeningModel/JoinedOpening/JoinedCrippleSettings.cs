/*
 * Holds cripple settings for joined openings, adding a start offset and a virtual-header placement
 * flag to the top cripple settings, which can be copied in from an existing instance.
 */
namespace ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
    using ZalvoRo.Utilities;

    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }

        public bool TopCripplesPlacingByVirtualHeader { get; set; }

        public JoinedCrippleSettings()
        {
        }

        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            // The inherited values come from settings, but this constructor does not assign the
            // two properties declared here.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass<TopCrippleSettings, JoinedCrippleSettings>(settings, this);
        }
    }
}
