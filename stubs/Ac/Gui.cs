// Stand-in for the vendor's GUI library (Ac.Gui): shows exceptions and opens links by printing
// what it does; a link is also handed to the system browser where one can be started.
using System;
using System.Diagnostics;

namespace Ac.Gui.Forms
{
    public static class ExceptionHandler
    {
        public static void Show(Exception exception) => Console.WriteLine("[Exception] " + exception);
    }
}

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string link)
        {
            Console.WriteLine("[Link] " + link);
            try
            {
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true })?.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Link] no browser: " + ex.Message);
            }
        }
    }
}
