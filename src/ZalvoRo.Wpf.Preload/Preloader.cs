/*
 * Constructs and at once discards one object from each of several referenced assemblies, and
 * creates one telemetry event, so the runtime loads those assemblies and runs those constructors
 * when Load is called.
 */
using ZalvoRo.Microsoft.Xaml.Behaviors.Media;
using ZalvoRo.TreeListViewControl.TreeListViewCustom;
using ZalvoRo.Wpf.Common;
using ZalvoRo.Wpf.Controls;
using ZalvoRo.Wpf.Extensions;
using ZalvoRo.Wpf.Styles;

namespace ZalvoRo.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// Any exception from a constructor or an assembly load propagates out of Load, and the
        /// statements after it do not run.
        /// </summary>
        public static void Load()
        {
            // ZalvoRo.Wpf.Extensions
            new Extensions.WpfStylesPreload();

            // ZalvoRo.Wpf.Styles
            new Wpf.Styles.WpfStylesPreload();

            // ZalvoRo.Wpf.Controls
            new Controls.WpfControlsHack();

            // ZalvoRo.Wpf.Common
            new Common.Preload();

            // Ac.WpfControls
            new Ac.WpfControls.IntegerUpDown();

            // ZalvoRo.TreeListViewControl
            new TextChangedBehavior();

            // ZalvoRo.HelpWindow
            new ZalvoRo.HelpWindow.ToolTipModlessWindow.HelpItem();

            // ZalvoRo.Microsoft.Xaml.Behaviors
            new PlaySoundAction();

            // ZalvoRo.DataAnalytics
            DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
