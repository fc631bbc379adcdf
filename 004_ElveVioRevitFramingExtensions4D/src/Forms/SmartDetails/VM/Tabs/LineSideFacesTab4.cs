/*
 * Sets up the fourth detail-priority tab for line-based side faces, a tab view model on
 * MouseMoveChangeImageTabBase. All of its setup happens in the constructor: it sets TAG, a
 * numbered caption and a pack URI for a localized tab image. RefreshTabImages takes a
 * SmartDetailsConfiguration but returns at once, so the image set at construction stays.
 */
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System;
using System.Text;
using Autodesk.Revit.DB;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using Ac.WpfControls;
using ElveVio.Revit.MenuBuilder.ViewModelUtils;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using Microsoft.Win32;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Dto;
using ElveVio.Revit.FramingExtensions4D.FramingDetailingEngine;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources.Enums;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Single.Resources.UserControls.FramingDetailingEngineTreeView;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources.UserControls.FramingDetailingEngineTreeView;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Single.Resources.Enums;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTab4 : MouseMoveChangeImageTabBase
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public LineSideFacesTab4()
        {
            TAG = "LineSideFacesTab4";
            // The caption is the Localization result for the key labelDetailPriority, with 'Detail
            // Priority' passed alongside it, followed by ' 4'. If that text comes back unchanged,
            // the tab reads 'Detail Priority 4'.
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
            // Only the file name part goes through LocalizedFileNameProvider. The folder and the
            // ElveVio.Revit.FramingExtensions4D assembly part of the pack URI are fixed.
            TabInnerImage = @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }


        public void RefreshTabImages(VM.Tabs.SmartDetailsConfiguration settings)
        {
            return;

        }
    }
}
