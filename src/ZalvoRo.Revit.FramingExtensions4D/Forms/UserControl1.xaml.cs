/*
 * Window code-behind that exposes one end-type setting for binding and announces each assignment
 * through PropertyChanged.
 */
using System.Windows;
using System.ComponentModel;
using ZalvoRo.Revit.FramingExtensions4D.FramingJoins;
namespace ZalvoRo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }

        #region Fields
        /// <summary>
        /// Starts as _0Y2X until a caller or binding sets another value.
        /// </summary>
        private FrameEndType _endType = FrameEndType._0Y2X;
        #endregion

        #region Properties
        public FrameEndType EndType
        {
            get { return _endType; }
            set
            {
                // Raises the event on every assignment, even when the new value equals the old
                // one.
                _endType = value;
                RaisePropertyChanged("EndType");
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler first means a subscriber removed between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


    }
}
