using System.Globalization;
using System.Threading;

namespace ZalvoRo.Revit.Extentions.Common.Culture
{
    public static class CultureUtils
    {
        /// <summary>
        /// Sets the thread's UI culture to <paramref name="language"/> (such as "en" or "de-DE");
        /// an empty language leaves it as it is.
        /// </summary>
        public static void SetUiCulture(string language)
        {
            if (!string.IsNullOrWhiteSpace(language))
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            }
        }
    }
}
