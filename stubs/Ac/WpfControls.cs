// Stand-in for the vendor's WPF controls library (Ac.WpfControls); the add-in only creates one.
namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}
