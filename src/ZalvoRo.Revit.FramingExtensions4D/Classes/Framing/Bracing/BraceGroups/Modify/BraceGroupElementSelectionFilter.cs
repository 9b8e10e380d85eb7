/*
 * Revit selection filter that accepts an element only when the wrapped stud filter passes it and
 * its frame holds a bracing group segment matching the element's unique id.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.Selection;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Services.Search;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify;

public class BraceGroupElementSelectionFilter : ISelectionFilter
{
    private readonly ISelectionFilter _studFilter;

    public BraceGroupElementSelectionFilter(ISelectionFilter studFilter)
    {
        _studFilter = studFilter;
    }

    public bool AllowElement(Element elem)
    {
        // The cheaper stud check runs first, so frame lookups happen only for candidate studs.
        if (_studFilter.AllowElement(elem))
        {
            // Any exception during the frame or segment lookup is swallowed and the element is
            // rejected.
            try
            {
                var totalFrame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);
                if (totalFrame?.CommonWallFrameInfo != null)
                {
                    var bracingGroupSegmentBy = totalFrame.FindBracingGroupSegmentByBeamUid(elem.UniqueId);
                    if (bracingGroupSegmentBy != null)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
        }

        return false;
    }

    public bool AllowReference(Reference reference, XYZ position)
    {
        // References are always rejected, so only whole elements can be picked.
        return false;
    }
}
