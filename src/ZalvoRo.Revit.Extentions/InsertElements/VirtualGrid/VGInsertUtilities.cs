/*
 * Finds the wall face closest to a point and returns that face and the point's projection onto it
 * through the ref parameters. Each face is projected onto in turn and the nearest projection wins.
 * If the wall is null or no projection succeeds, neither ref value is written, so callers keep
 * what they passed in.
 */
using ZalvoRo.ElementUtils;
using ZalvoRo.Geometry;
using ZalvoRo.Revit.Extentions.ExplodeWall;
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.Extentions.InsertElements.VirtualGrid
{
    public static class VGInsertUtilities
    {
        public static void GetWallFaceNearestToPoint(XYZ p, Wall hostWall, ref XYZ pInsert, ref Face fInsert)
        {
            if (hostWall != null)
            {
                var wallFaces = WallUtilities.GetWallFaces(hostWall);
                wallFaces = NewWallInformation.GetFacesWithReferences(hostWall, wallFaces, null);

                // Starting at MaxValue lets the first successful projection always become the
                // current best.
                double distMin = double.MaxValue;
                foreach (Face f in wallFaces)
                {
                    if (f != null)
                    {
                        try
                        {
                            if (hostWall != null)
                            {
                                Line ln = LineUtils.NewLineUnbound(p, hostWall.Orientation);
                                var interPointReferences = IntersectionUtils.FindIntersectionsMethod(ln, hostWall);
                                int countInterReference = interPointReferences.Count;
                            }
                        }
                        catch { }
                        XYZ pp = ProjectionUtils.GetPointProjected(f, p);
                        // Faces the point cannot be projected onto are skipped.
                        if (pp != null)
                        {
                            double dist = pp.DistanceTo(p);
                            // Strict less-than keeps the earlier face on ties: two faces both at
                            // 0.5 leave the first one chosen.
                            if (dist < distMin)
                            {
                                distMin = dist;
                                fInsert = f;
                                pInsert = ProjectionUtils.GetPointProjected(f, p);
                            }
                        }
                    }
                }
            }
        }
    }
}
