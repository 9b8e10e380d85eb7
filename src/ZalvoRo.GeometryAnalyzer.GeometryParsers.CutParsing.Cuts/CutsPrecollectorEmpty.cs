using System.Collections.Generic;
using ZalvoRo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ZalvoRo.GeometryAnalyzer.Models;

namespace ZalvoRo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
/// <summary>
/// Пустой предколлектор реза для бруса и балки
/// </summary>
public class CutsPrecollectorEmpty : ICutsPrecollector
{
    /// <summary>
    /// Возможные резы
    /// </summary>
    public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
    /// <summary>
    /// Ignores both arguments and finds nothing; it only returns the Cuts list, which stays empty
    /// unless a caller assigns one.
    /// </summary>
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // The same list instance is returned on every call, so a caller that modifies it changes
        // what later calls return.
        return Cuts;
    }
}
