/*
 * Records how far an element end is extended, as a Revit plane whose normal points the way the end
 * grows, a flag saying how the extension was set, and optional serialized settings.
 * CreateOrSetToPoint shifts an origin along a normal for ends set by other elements.
 */
using ZalvoRo.Revit.FramingDimensioning.Classes.Miters.UpdateMiter.ViewModel;
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ZalvoRo.Revit.GlobalConstants;
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;

public class EndLengthen
{
    /// <summary>
    /// The normal of this plane is pointing in the direction where the end should be  lengthened to
    /// </summary>
    /// <param name="plane"></param>
    /// <param name="lengthenType"></param>
    public EndLengthen(Plane plane,
        EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        Plane = plane;
        LengthenType = lengthenType;
    }

    public EndLengthen(XYZ normal, XYZ origin,
        EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        Plane = Plane.CreateByNormalAndOrigin(normal, origin);
        LengthenType = lengthenType;
    }

    public AdditionalSerializableSettingsBase? Settings { get; set; }

    public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
    {
        // Builds a new instance each call. For example, origin (0,0,0), normal (1,0,0) and
        // distance 2 give a plane through (2,0,0).
        return new EndLengthen(normal, origin + normal * distance, EndLengthenType.ExternallyLengthenedByOtherElements);
    }

    public EndLengthenType LengthenType;
    public readonly Plane Plane;

    public void SetSetting<T>(string key, T value)
    {
        // Settings stays null until the first value is stored, then is created once and reused.
        Settings ??= new AdditionalSerializableSettingsBase();
        Settings.SetSerializedSetting(key, value);
    }
}
