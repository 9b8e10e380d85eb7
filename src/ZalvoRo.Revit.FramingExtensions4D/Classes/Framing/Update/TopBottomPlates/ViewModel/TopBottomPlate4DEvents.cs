using ZalvoRo.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Prism.Events;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;

/// <summary>
///     Triggered after a new blocking item has been replaced or cut out to the related blocked
///     top plates
/// </summary>
public class TopCoverBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>;

/// <summary>
/// Bottom-plate counterpart of the top cover event; subscribers receive the changed connection as
/// the payload.
/// </summary>
public class BottomPadBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>;
