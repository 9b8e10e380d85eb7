// Stand-in for the vendor's localization library (Ac.Mui): reads the "*.MuiResource" resources of
// the assembly that asks, in the culture of Localization.Language.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        static readonly ConcurrentDictionary<Assembly, ResourceManager> Managers = new ConcurrentDictionary<Assembly, ResourceManager>();

        /// <summary>Culture name of the texts, such as "en".</summary>
        public static string Language { get; set; } = "en";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key) => GetString(Assembly.GetCallingAssembly(), key, (string)null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue) => GetString(Assembly.GetCallingAssembly(), key, defaultValue);

        /// <summary>The text of <paramref name="key"/>; when it is missing, the default text, or the key.</summary>
        public static string GetString(Assembly assembly, string key, string defaultValue)
        {
            string text = null;
            var manager = Managers.GetOrAdd(assembly, Find);
            if (manager != null && !string.IsNullOrEmpty(key))
            {
                text = manager.GetString(key, Culture());
            }
            return text ?? (string.IsNullOrEmpty(defaultValue) ? key : defaultValue);
        }

        /// <summary>The text of <paramref name="name"/> with the arguments put in its {0}, {1}… places.</summary>
        public static string GetString(Assembly assembly, string name, object[] arguments) =>
            string.Format(Culture(), GetString(assembly, name, name), arguments ?? new object[0]);

        /// <summary>Gives each control whose name is a text key that text, through the whole tree.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(Control container) => SetControlsText(Assembly.GetCallingAssembly(), container);

        static void SetControlsText(Assembly assembly, Control control)
        {
            string text = GetString(assembly, control.Name, (string)null);
            if (!string.IsNullOrEmpty(control.Name) && text != control.Name)
            {
                control.Text = text;
            }
            foreach (Control child in control.Controls)
            {
                SetControlsText(assembly, child);
            }
        }

        static CultureInfo Culture()
        {
            try
            {
                return CultureInfo.GetCultureInfo(Language ?? "");
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        static ResourceManager Find(Assembly assembly)
        {
            const string suffix = ".resources";
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".MuiResource" + suffix, StringComparison.Ordinal));
            return name == null ? null : new ResourceManager(name.Substring(0, name.Length - suffix.Length), assembly);
        }
    }
}

namespace Ac.Mui.Utils
{
    public static class Culture
    {
        static readonly CultureInfo OriginalCulture = Thread.CurrentThread.CurrentCulture;
        static readonly CultureInfo OriginalUICulture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>Puts back the thread cultures the process started with.</summary>
        public static void ResetCurrentCultureToOriginal()
        {
            Thread.CurrentThread.CurrentCulture = OriginalCulture;
            Thread.CurrentThread.CurrentUICulture = OriginalUICulture;
        }
    }
}
