/*
 * Builds a smart-details tree tab by passing the weak add and remove actions and their permission
 * checks unchanged to MouseMoveChangeImageTabBase, then giving the tab its own tag and side-faces
 * inner image.
 */
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;
using ZalvoRo.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // The image path is built like the end-faces tab's: a pack URI to the Tabs resource
            // folder followed by the localized side-faces file name.
            TabInnerImage = @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
