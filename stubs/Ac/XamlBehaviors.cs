// Stand-in for the vendor's build of the XAML behaviours library (ZalvoRo.Microsoft.Xaml.Behaviors);
// the add-in only creates one of its actions, to load the library early.
namespace ZalvoRo.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
