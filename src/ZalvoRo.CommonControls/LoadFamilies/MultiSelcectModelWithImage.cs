namespace ZalvoRo.CommonControls.LoadFamilies;

public class MultiSelcectModelWithImage<T> : MultiSelcectModel<T>
{
    /// <summary>
    /// Preview image held as a string; it stays null until assigned.
    /// </summary>
    public string Image { get; set; }
}
