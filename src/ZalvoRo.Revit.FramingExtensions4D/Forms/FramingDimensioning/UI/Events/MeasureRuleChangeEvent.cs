/*
 * Declares a Prism pub/sub event carrying a MeasureRuleWrapper payload between publishers and
 * subscribers.
 */
using Prism.Events;

using ZalvoRo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ModelWrappers;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Events {
    public class MeasureRuleChangeEvent : PubSubEvent<MeasureRuleWrapper> {
    }
}
