/*
 * Builds a description when it is read: the key held by the base DescriptionAttribute goes with a
 * default value to Localization.GetString, and the result is wrapped in a prefix and postfix.
 */
using System.ComponentModel;

namespace ZalvoRo.SplitExtentions.HelperClasses;

public class LocalizedAttributeSplitExtensions : DescriptionAttribute
{
    private string _defaultValue;
    private string _postfix;
    private string _prefix;

    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix) : base(displayNameKey)
    {
        _defaultValue = defaultValue;
        _prefix = prefix;
        _postfix = postfix;
    }

    /// <summary>
    /// Empty prefix and postfix leave only the looked-up text.
    /// </summary>
    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey, defaultValue, "", "")
    {
    }


    public override string Description
    {
        // The lookup runs on every read of Description.
        get { return _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix; }
    }
}
