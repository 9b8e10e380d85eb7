namespace ZalvoRo.Revit.ReinforcementTools.Enums
{
    public enum ToolType
    {
        Beam
    }
}
