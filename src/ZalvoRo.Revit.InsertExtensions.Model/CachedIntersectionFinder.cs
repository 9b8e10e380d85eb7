/*
 * Wraps the base intersection search so each of its two queries runs at most once per instance,
 * returning the first result as a list on every later call.
 */
using Autodesk.Revit.DB;
using ZalvoRo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using ZalvoRo.Revit.InsertExtensions.Model.Base;
using ZalvoRo.Revit.InsertExtensions.Searching.ElementSearchers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoRo.Revit.InsertExtensions.Model
{
    /// <summary>
    /// Класс, кэширующий результаты поиска элементов вокруг в GetIntesectingElements
    /// </summary>
    public class CachedIntersectionFinder : IntersectionsFinder
    {
        /// <summary>
        /// Null until the first full query; once set, later calls return it whatever line, planes
        /// or directions they pass.
        /// </summary>
        private List<Tuple<Element, Transform, Line, XYZ, Line>> _cachedAroundElements;
        private List<Tuple<Element, Transform>> _cachedAroundElementsLight;

        public CachedIntersectionFinder(ElementHost elementHost, SDRule rule, IElementSearcher elementSearcher) 
            : base(elementHost, rule, elementSearcher)
        {

        }

        protected override IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>>
            GetIntesectingElements(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
        {
            if (_cachedAroundElements == null)
            {
                // ToList runs the base enumeration once, so the cached sequence is not
                // re-evaluated; an empty result is cached too, since only null triggers a search.
                _cachedAroundElements = base.GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
            }

            return _cachedAroundElements;
        }

        protected override IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
        {
            if (_cachedAroundElementsLight == null)
            {
                // Filled lazily and separately from the full query.
                _cachedAroundElementsLight = base.GetIntersectingElementsLight().ToList();
            }

            return _cachedAroundElementsLight;
        }
    }
}
