using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.ReinforcementTools
{
    /// <summary>
    /// The transaction the running command works in. A shared slot: a tool may replace it with a
    /// transaction of its own, so the command closes whatever it holds at the end.
    /// </summary>
    public static class GlobalTransaction
    {
        public static Transaction Transaction { get; set; }
    }
}
