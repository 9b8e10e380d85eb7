/*
 * Holds the name, tag, image and preview image of one tree node, plus a visibility flag. Its
 * properties are plain fields with no change notification, so a bound view does not see values
 * changed after binding.
 */
namespace ZalvoRo.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        string _displayName;
        string _resourceImage;
        /// <summary>
        /// Starts as visible, and the constructor does not change it.
        /// </summary>
        bool _isVisible = true;
        string _previewResourceImage;
        public string TAG = "";
        public string PreviewResourceImage 
        { 
            get 
            {
                return _previewResourceImage; 
            }
            set 
            {
                _previewResourceImage = value;
            } 
        }
        
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public string DisplayName 
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string ResourceImage
        {
            get
            { return _resourceImage; }

            set
            { _resourceImage = value; }
        }
        public TreeNodeInfoVM(
              string name
            , string imageResource
            , string tag
            , string previewImageResource
            )
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }

    }


}
