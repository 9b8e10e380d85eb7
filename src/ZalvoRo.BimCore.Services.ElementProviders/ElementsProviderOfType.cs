/*
 * Returns a Revit document's elements by passing the document and a type fixed at construction to
 * a collector utility.
 */
using Autodesk.Revit.DB;

using ZalvoRo.Common.ValueProviders.Interfaces;
using ZalvoRo.ElementUtils;

using System;
using System.Collections.Generic;

namespace ZalvoRo.BimCore.Services.ElementProviders;
public class ElementsProviderOfType : IValueProvider<Document, List<Element>> {
    Type _type;
    public ElementsProviderOfType(Type type) {
        _type = type;
    }
    public List<Element> Provide(Document doc) {
        // Each call queries the document again and returns that result.
        return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
    }
}
