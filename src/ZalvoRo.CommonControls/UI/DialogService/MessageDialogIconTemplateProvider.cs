/*
 * Maps each message dialog icon kind to a control template from shared resources, looking every
 * template up once per provider instance and returning the stored instance on each Get call.
 */
using System.Windows.Controls;
using ZalvoRo.Wpf.Controls;

namespace ZalvoRo.CommonControls.UI.DialogService;

public class MessageDialogIconTemplateProvider
{
    /// <summary>
    /// None uses the same key as Information, so both show one icon; the as cast leaves a field
    /// null when the lookup result is no ControlTemplate.
    /// </summary>
    private ControlTemplate? _noneTemplate =
        SharedResources.GetResource("Icon_Info") as ControlTemplate;

    private ControlTemplate? _informationTemplate =
        SharedResources.GetResource("Icon_Info") as ControlTemplate;

    private ControlTemplate? _successTemplate =
        SharedResources.GetResource("Icon_Success") as ControlTemplate;

    private ControlTemplate? _warningTemplate =
        SharedResources.GetResource("Icon_Warning") as ControlTemplate;

    private ControlTemplate? _errorTemplate =
        SharedResources.GetResource("Icon_Error") as ControlTemplate;

    private ControlTemplate? _questionTemplate =
        SharedResources.GetResource("Icon_QuestionMark") as ControlTemplate;

    /// <summary>
    /// Exclamation shares the Icon_Warning key with Warning.
    /// </summary>
    private ControlTemplate? _exclamationTemplate =
        SharedResources.GetResource("Icon_Warning") as ControlTemplate;

    public ControlTemplate Get(MessageDialogIcon icon)
    {
        switch (icon)
        {
            case MessageDialogIcon.Success: return _successTemplate!;
            case MessageDialogIcon.Information: return _informationTemplate!;
            case MessageDialogIcon.Warning: return _warningTemplate!;
            case MessageDialogIcon.Error: return _errorTemplate!;
            case MessageDialogIcon.Question: return _questionTemplate!;
            case MessageDialogIcon.Exclamation: return _exclamationTemplate!;
            // Covers None and any unnamed enum value; each ! only silences nullable warnings, so a
            // null field comes back as null.
            default: return _noneTemplate!;
        }
    }
}
