/*
 * Hosts a QuickHideRepresenterModel in a WPF page that Revit can register as a dockable pane.
 * SetModel makes the model the DataContext. When the model has no ParentView, SetModel calls
 * ViewLoaded immediately. Otherwise the page's first Loaded event makes that call, so ViewLoaded
 * comes from one of these two paths. SetupDockablePane supplies the pane's initial size, docking
 * position and floating bounds.
 */
using ZalvoRo.BimTreeCore.ViewModels.BIM;
using ZalvoRo.Wpf.Extensions.Base;
using ZalvoRo.Wpf.Preload;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZalvoRo.BimTreeCore.UI.QuickHide.Views
{
    /// <summary>
    /// Interaction logic for QuickHideMainView.xaml
    /// </summary>
    public partial class QuickHideMainView : Page, IDockablePaneProvider
    {
        public QuickHideMainView()
        {
            Preloader.Load();
            this.Loaded += MainView_Loaded;
            InitializeComponent();
        }

        public void SetModel(QuickHideRepresenterModel bimModel)
        {
            DataContext = bimModel;
            if (bimModel.ParentView is null)
                bimModel.ViewLoaded();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            // SetModel has already run ViewLoaded for a model without a ParentView.
            if (DataContext != null && ((QuickHideRepresenterModel)DataContext).ParentView != null)
                ((QuickHideRepresenterModel)DataContext).ViewLoaded();

            this.Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var dataContext = (ViewModelBaseWithUIValidation)DataContext;
            if (!dataContext.CanClose())
            {
                e.Cancel = true;
                return;
            }

            dataContext.Close -= CloseView;
            dataContext.CloseView(true);
        }

        private void CloseView(bool result)
        {
            var dataContext = (QuickHideRepresenterModel)DataContext;
            dataContext.Close -= CloseView;

        }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            data.FrameworkElement = this;
            data.FrameworkElement.Height = 500;
            data.FrameworkElement.Width = 500;
            data.InitialState.DockPosition = DockPosition.Bottom;

            // This Rectangle is Autodesk.Revit.DB.Rectangle, taking left, top, right and bottom,
            // so the floating pane starts at 600 by 420.
            Rectangle InitialFloatingBounds = new Rectangle(100, 100, 700, 520);
            data.InitialState.SetFloatingRectangle(InitialFloatingBounds);

            // The pane stays hidden after registration until it is shown explicitly.
            data.VisibleByDefault = false;
        }
    }
}
