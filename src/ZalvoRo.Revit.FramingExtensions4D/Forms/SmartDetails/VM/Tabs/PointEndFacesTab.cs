/*
 * Defines a smart-details tree tab whose constructor hands the weak add and remove actions, and
 * the weak checks for whether adding or removing is allowed, straight to
 * MouseMoveChangeImageTabBase, then sets this tab's identifying tag and inner image.
 */
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;
using ZalvoRo.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // The image is a WPF pack URI into this assembly's Tabs image resources, and the file
            // name goes through LocalizedFileNameProvider before being appended.
            TabInnerImage = @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
