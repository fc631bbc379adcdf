/*
 * Defines four tab view models for line-based top/bottom faces, all on
 * MouseMoveChangeImageTabBase: a base tab and detail-priority tabs 2, 3 and 4. Each constructor
 * sets TAG to its own class name. All four point TabInnerImage at the same localized
 * LineBasedTopBottomFacesTree_Tab1_2D_X.png resource, so the tabs differ only in TAG and caption.
 * Only the numbered tabs set DisplayName, and the base tab keeps whatever the base class holds.
 * Each RefreshTabImages returns at once without reading its settings.
 */
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System;
using System.Text;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources.UserControls.FramingDetailingEngineTreeView;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.WpfControls;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Forms;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public LineTopBottomBasedTab()
        {
            TAG = "LineTopBottomBasedTab";
            // This is a WPF pack URI into this add-in's own assembly. The image file name is
            // passed through LocalizedFileNameProvider before it is appended to the Tabs image
            // folder.
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }


        /// <summary>
        /// Returns immediately and never reads settings, so calling it after construction leaves
        /// TabInnerImage unchanged.
        /// </summary>
        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;

        }
    }
    public class LineTopBottomBasedTab2 : MouseMoveChangeImageTabBase
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public LineTopBottomBasedTab2()
        {
            TAG = "LineTopBottomBasedTab2";
            // The caption is the labelDetailPriority lookup, with 'Detail Priority' given
            // alongside the key, plus ' 2'. Tabs 3 and 4 below repeat this with their own digit.
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }


        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;

        }
    }
    public class LineTopBottomBasedTab3 : MouseMoveChangeImageTabBase
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public LineTopBottomBasedTab3()
        {
            TAG = "LineTopBottomBasedTab3";
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }


        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;

        }
    }
    public class LineTopBottomBasedTab4 : MouseMoveChangeImageTabBase
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public LineTopBottomBasedTab4()
        {
            TAG = "LineTopBottomBasedTab4";
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }


        /// <summary>
        /// Like the other tabs here, this returns at once and keeps the image set in the
        /// constructor.
        /// </summary>
        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;

        }
    }
}
