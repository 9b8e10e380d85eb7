/*
 * Builds tabs of any MouseMoveChangeImageTabBase subtype from chained settings. Build creates the
 * tab through its parameterless constructor. It then overwrites the tag, the captions, the image
 * folder, the image name and the outer-image flag with the builder's values, and calls
 * SetDefaultImages again. The data context is applied last, and only when one was given.
 */
using System;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class TreeConfigTabBuilder<T>
        where T : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Defaults to the CNC tab images folder; like the CNC_Mark_Tab image name below, it
        /// applies whenever its setter is not called.
        /// </summary>
        private string _baseImagePath =
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";

        private string _tagName;
        private string _displayName;
        private string _baseImageName = "CNC_Mark_Tab";
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private object _dataContext;

        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            _baseImagePath = baseImagePath;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            _baseImageName = baseImageName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            _tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }

        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            _groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Every listed property is overwritten, even when its setter was never called. Example:
        /// building MembraneNailingConfigTab with no setters leaves TAG and DisplayName null and
        /// changes BaseImageName from MembraneNailing_Tab to CNC_Mark_Tab. Activator.CreateInstance
        /// throws MissingMethodException when T lacks a public parameterless constructor.
        /// </summary>
        public T Build()
        {
            var result = Activator.CreateInstance<T>();
            result.TAG = _tagName;
            result.DisplayName = _displayName;
            result.BaseImagePath = _baseImagePath;
            result.BaseImageName = _baseImageName;
            result.TabOutterImageVisible = _tabOutterImageVisible;
            result.GroupBoxDisplayName = _groupBoxDisplayName;

            // Runs again after the path and name are replaced; the constructors of the shown tab
            // types already called it with their own values.
            result.SetDefaultImages();

            // A null data context leaves whatever Data T's constructor produced.
            if (_dataContext != null)
            {
                result.Data = _dataContext;
            }

            return result;
        }
    }
}
