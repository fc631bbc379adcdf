/*
 * Defines three tab view models for the line-based side faces area of the smart details form,
 * built on MouseMoveChangeImageTabBase in the same way as the end-face tabs. Each constructor sets
 * the base type's TAG and picture path and, for tabs 2 and 3, a numbered localized caption. All
 * three share one picture file, which is not the file the end-face tabs use.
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
    /// First side-face tab; it leaves DisplayName as the base type sets it.
    /// </summary>
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineSideFacesTabProvider()
        {
            // The tag drops the Provider suffix of the class name, so it does not match the class
            // name.
            TAG = "LineSideFacesTab";

            // The folder part of the pack URI is fixed; only the file name passed to
            // LocalizedFileNameProvider differs from the end-face tabs.
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                             LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }

    public class LineSideFacesTab2 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineSideFacesTab2()
        {
            TAG = "LineSideFacesTab2";
            // Caption is the looked-up label followed by the priority, so "Detail Priority"
            // becomes "Detail Priority 2".
            DisplayName = $"{Localization.GetString("labelDetailPriority", "Detail Priority")} 2";

            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                             LocalizedFileNameProvider
                                 .GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }
    
    public class LineSideFacesTab3 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineSideFacesTab3()
        {
            TAG = "LineSideFacesTab3";
            // Same pattern as tab 2, with only the TAG and the trailing number changed.
            DisplayName = $"{Localization.GetString("labelDetailPriority", "Detail Priority")} 3";

            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                            LocalizedFileNameProvider
                                .GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
            return;
        }
    }
}
