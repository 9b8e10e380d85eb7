/*
 * Passes string lookups and control-text updates through to Ac.Mui.Localization, choosing per
 * overload which assembly's resources to use.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Reflection;

using Ac;
using Ac.Mui;

namespace ZalvoRo.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        // Resolves against this Mui assembly, whoever the caller is.
        return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
    }

    /// <summary>
    /// NoInlining keeps this frame intact, so GetCallingAssembly names the real caller and not the
    /// method it would be inlined into.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
    {
        return Ac.Mui.Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
    }

    public static void SetControlsText(System.Windows.Forms.Control container)
    {
        Ac.Mui.Localization.SetControlsText(container);
    }
}
