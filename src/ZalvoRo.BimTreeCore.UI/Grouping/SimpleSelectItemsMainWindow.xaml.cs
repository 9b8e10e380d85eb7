/*
 * Hosts a ViewModelBase in a dialog window. The model is notified once after the window loads, and
 * it can veto closing before the window sets its dialog result.
 */
using ZalvoRo.Wpf.Extensions.Base;
using ZalvoRo.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace ZalvoRo.BimTreeCore.UI.Grouping
{
    public partial class SimpleSelectItemsMainWindow : Window
    {
        public SimpleSelectItemsMainWindow()
        {
            Preloader.Load();
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase)DataContext).ViewLoaded();

            // Unsubscribing here means ViewLoaded runs only on the first Loaded event, even if the
            // window is loaded again.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var dataContext = (ViewModelBase)DataContext;
            // If the model refuses, cancelling keeps the window open and leaves its Close handler
            // attached.
            if (!dataContext.CanClose())
            {
                e.Cancel = true;
                return;
            }
            dataContext.Close -= CloseView;
            dataContext.CloseView(true);
        }

        public void CloseView(bool b)
        {
            DialogResult = b;

            ((ViewModelBase)DataContext).Close -= CloseView;
            Close();
        }
    }
}
