/*
 * Defines four tab view models, each built on MouseMoveChangeImageTabBase, for the line-based end
 * faces area of the smart details form. Each constructor sets values the base type holds: a TAG
 * string, a picture path and, for tabs 2 to 4, a numbered localized caption. All four point at the
 * same picture file, so the tabs differ only in tag and caption.
 */
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;
using ElveVio.Revit.FramingExtensions4D.Classes.Smart_Details.SmartDetailsUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.ViewModel;
using ElveVio.Revit.FramingExtensions4D.ViewModel.Abstract;
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    /// <summary>
    /// First end-face tab; it sets no DisplayName, so its caption is whatever the base type gives
    /// by default.
    /// </summary>
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binds the Win32 GDI DeleteObject function, which releases a GDI handle such as a bitmap
        /// handle and returns false if the handle is not valid.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineEndFacesTab()
        {
            TAG = "LineEndFacesTab";

            // WPF pack URI into this assembly's resources: the folder part is fixed and only the
            // file name comes from LocalizedFileNameProvider, so the returned name must match a
            // resource in that folder or the image will not resolve.
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                             LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }

        /// <summary>
        /// Returns at once without reading the settings, so the tab keeps the picture chosen in the
        /// constructor.
        /// </summary>
        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }

    public class LineEndFacesTab2 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineEndFacesTab2()
        {
            TAG = "LineEndFacesTab2";
            // Caption is the looked-up label plus the priority number; if the lookup yields
            // "Detail Priority", the caption reads "Detail Priority 2".
            DisplayName = $"{Localization.GetString("labelDetailPriority", "Detail Priority")} 2";

            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                             LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }
    
    public class LineEndFacesTab3 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineEndFacesTab3()
        {
            TAG = "LineEndFacesTab3";
            DisplayName = $"{Localization.GetString("labelDetailPriority", "Detail Priority")} 3";

            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                             LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }

    public class LineEndFacesTab4 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineEndFacesTab4()
        {
            TAG = "LineEndFacesTab4";
            // Priority 4 ends the series and still uses the same picture file as the three tabs
            // above.
            DisplayName = $"{Localization.GetString("labelDetailPriority", "Detail Priority")} 4";

            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                             LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }


}
