using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.ReinforcementTools.Services
{
    /// <summary>
    /// Deletes the warnings that a bar lies outside its host, which bars made inside the cover
    /// raise needlessly; every other failure is kept.
    /// </summary>
    public class RebarHostWarningRemoval : IFailuresPreprocessor
    {
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            foreach (FailureMessageAccessor failure in failuresAccessor.GetFailureMessages())
            {
                if (failure.GetSeverity() == FailureSeverity.Warning && failure.GetFailureDefinitionId() == BuiltInFailures.RebarFailures.RebarOutsideOfHost)
                {
                    failuresAccessor.DeleteWarning(failure);
                }
            }
            return FailureProcessingResult.Continue;
        }
    }
}
