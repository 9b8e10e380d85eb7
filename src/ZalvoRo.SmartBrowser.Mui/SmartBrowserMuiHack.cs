/*
 * Empty class with only a no-op constructor and no state.
 */
namespace ZalvoRo.SmartBrowser.Mui;

public class SmartBrowserMuiHack
{
    public SmartBrowserMuiHack()
    {

    }
}
