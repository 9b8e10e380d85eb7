/*
 * Holds three option values that raise PropertyChanged on every assignment, which suits data
 * binding, and can be written to and read back with XmlSerializer. A fourth, read-only flag is
 * computed from the placement mode and is left out of serialization. Setting the mode also
 * announces a change to that flag, so bound controls re-read it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ZalvoRo.Revit.FramingExtensions4D.Annotations;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    public class TextNotePositionSettings: INotifyPropertyChanged
    {
        #region Fileds

        private TextNotePlacementMode _textNotePlacementMode;
        private bool _deleteVerticalIfJoinedByCornerWithHorizontal;
        private bool _doNotPlaceVerticalTextNotes;
        #endregion

        #region Properties

        public bool DeleteVerticalIfJoinedByCornerWithHorizontal
        {
            get => _deleteVerticalIfJoinedByCornerWithHorizontal;
            set
            {
                _deleteVerticalIfJoinedByCornerWithHorizontal = value;
                // Notifies on every assignment, even when the new value equals the old one.
                OnPropertyChanged();
            }
        }

        public bool DoNotPlaceVerticalTextNotes
        {
            get => _doNotPlaceVerticalTextNotes;
            set
            {
                _doNotPlaceVerticalTextNotes = value;
                OnPropertyChanged();
            }
        }

        public TextNotePlacementMode TextNotePlacementMode
        {
            get => _textNotePlacementMode;
            set
            {
                _textNotePlacementMode = value;
                OnPropertyChanged();
                // The derived flag has no setter to raise its own notification, so without this
                // line bindings to it would keep a stale value after the mode changes.
                OnPropertyChanged(nameof(IsDeleteVerticalIfJoinedByCornerWithHorizontalEnabled));
            }
        }
        /// <summary>
        /// Computed on each read from the current mode, so it is not stored in the XML.
        /// </summary>
        [XmlIgnore]
        public bool IsDeleteVerticalIfJoinedByCornerWithHorizontalEnabled => !TextNotePlacementMode.IsDefaultSmartAssemblies();


        #endregion

        #region NotifyStuff
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers nothing is raised. CallerMemberName supplies the calling
            // property's name when no argument is given.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
