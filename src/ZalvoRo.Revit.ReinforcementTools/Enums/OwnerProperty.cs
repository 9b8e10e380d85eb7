namespace ZalvoRo.Revit.ReinforcementTools.Enums
{
    /// <summary>
    /// Which element's parameter owns a bar type choice; None when the configuration itself does.
    /// </summary>
    public enum OwnerProperty
    {
        None
    }
}
