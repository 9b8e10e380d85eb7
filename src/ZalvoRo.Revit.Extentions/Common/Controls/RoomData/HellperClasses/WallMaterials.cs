/*
 * Looks up the name and element id of a material on a wall's type by walking the layers of its
 * compound structure. The two methods share the same lookup and differ only in which matching
 * layer wins: the interior method keeps the last layer whose material resolves, and the exterior
 * method keeps the first. Each returns the material name, or an empty string when nothing
 * resolves.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using ZalvoRo.ElementUtils;
using ZalvoRo.Utilities.Extensions;

namespace ZalvoRo.Revit.Extentions.Common.Controls.RoomData.HellperClasses {
    class WallMaterials {
        /// <summary>
        /// The id argument is overwritten only when a material is found, so callers should pre-set
        /// it to a fallback value.
        /// </summary>
        public static string GetWallInteriorMaterial( ref Wall oWall, ref long id ) {
            Material foundMaterial = null;

            HostObjAttributes e = oWall.WallType as HostObjAttributes;
            // If the wall type is not a HostObjAttributes, or it has no compound structure or
            // layers, the result is an empty string.
            if( null != e ) {
                CompoundStructure cs = e.GetCompoundStructure();
                if( null != cs ) {
                    IList<CompoundStructureLayer> layers = cs.GetLayers();
                    if( null != layers ) {
                        foreach( CompoundStructureLayer _layer in layers ) {
                            ElementIdWrapper nId = ElementIdWrapper.Create( id );

                            Element m = CollectorUtils.GetElement( oWall.Document, _layer.MaterialId.IntOrLong() );
                            // There is no break here, so each later layer with a Material
                            // overwrites earlier ones, and the last such layer wins.
                            if( m is Material ) {
                                foundMaterial = m as Material;
                            }
                        }
                    }
                }
            }

            if( null == foundMaterial ) {
                return "";
            } else {
                id = foundMaterial.Id.IntOrLong();
                return foundMaterial.Name;
            }
        }
        /// <summary>
        /// This takes the same steps as the interior lookup, but picks from the other end of the
        /// layer list.
        /// </summary>
        public static string GetWallExteriorMaterial( ref Wall oWall, ref long id ) {
            Material foundMaterial = null;

            HostObjAttributes e = oWall.WallType as HostObjAttributes;
            if( null != e ) {
                CompoundStructure cs = e.GetCompoundStructure();
                if( null != cs ) {
                    IList<CompoundStructureLayer> layers = cs.GetLayers();
                    if( null != layers ) {
                        foreach( CompoundStructureLayer _layer in layers ) {
                            ElementIdWrapper nId = ElementIdWrapper.Create( id );

                            Element m = CollectorUtils.GetElement( oWall.Document, _layer.MaterialId.IntOrLong() );
                            if( m is Material ) {
                                foundMaterial = m as Material;
                                // Stopping at the first layer that resolves to a Material makes
                                // the earliest layer in the list win.
                                break;
                            }
                        }
                    }
                }
            }

            if( null == foundMaterial ) {
                return "";
            } else {
                id = foundMaterial.Id.IntOrLong();
                return foundMaterial.Name;
            }
        }
    }
}
