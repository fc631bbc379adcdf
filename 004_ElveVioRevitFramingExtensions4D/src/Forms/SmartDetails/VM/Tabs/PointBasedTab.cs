/*
 * Defines the point-based tab set, all on MouseMoveChangeImageTabBase: PointBasedTabProvider plus
 * detail-priority tabs 2, 3 and 4. Each constructor sets TAG and a TabInnerImage pack URI, and the
 * numbered tabs also set a caption. All four use the same localized
 * PointTopBottomFacesTree_Tab1_2D_X.png file, so they are told apart only by TAG and caption. Each
 * RefreshTabImages returns at once and does not read the SmartDetailsConfiguration it is given.
 */
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using Ac.WpfControls;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources.UserControls.FramingDetailingEngineTreeView;
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointBasedTabProvider : MouseMoveChangeImageTabBase
    {

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointBasedTabProvider()
        {
            // The numbered tabs use their class names as TAG, but this tab uses 'PointBased'. It
            // also sets no DisplayName here.
            TAG = "PointBased";
            // This is a pack URI into the ElveVio.Revit.FramingExtensions4D assembly resources.
            // Only the file name is localized.
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");

        }


        public void RefreshTabImages(VM.Tabs.SmartDetailsConfiguration settings)
        {
            return;

        }
    }
    public class PointBasedTab2 : MouseMoveChangeImageTabBase
    {

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointBasedTab2()
        {
            TAG = "PointBasedTab2";
            // Gives the labelDetailPriority text, with 'Detail Priority' passed alongside the key,
            // followed by ' 2'. For example, it reads 'Detail Priority 2' when that text comes
            // back.
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");

        }


        public void RefreshTabImages(VM.Tabs.SmartDetailsConfiguration settings)
        {
            return;

        }
    }
    public class PointBasedTab3 : MouseMoveChangeImageTabBase
    {

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointBasedTab3()
        {
            TAG = "PointBasedTab3";
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");

        }


        public void RefreshTabImages(VM.Tabs.SmartDetailsConfiguration settings)
        {
            return;

        }
    }
    public class PointBasedTab4 : MouseMoveChangeImageTabBase
    {

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointBasedTab4()
        {
            TAG = "PointBasedTab4";
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");

        }


        public void RefreshTabImages(VM.Tabs.SmartDetailsConfiguration settings)
        {
            // Returns immediately, so the image chosen in the constructor stays as it is.
            return;

        }
    }
}
