/*
 * Holds one resource set shared by every theme plus a lookup from theme type to its own set, both
 * filled when constructed.
 */
using System.Collections.Generic;
using System.Windows;

namespace ZalvoRo.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();

            // Add throws on a duplicate key, so each theme type maps to one set.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
