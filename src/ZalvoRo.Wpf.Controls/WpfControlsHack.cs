/*
 * Declares a public class holding no state, whose only member is a constructor that does nothing.
 */
namespace ZalvoRo.Wpf.Controls
{
    public class WpfControlsHack
    {
        #region Constructors
        public WpfControlsHack()
        {

        }
        #endregion
    }
}
