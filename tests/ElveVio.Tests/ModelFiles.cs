using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

// The add-in keeps global state (GLOBAL_STATE, the host's pick queue): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElveVio.Tests
{
    /// <summary>Opens the test models the way the host does.</summary>
    internal static class ModelFiles
    {
        /// <summary>
        /// Resolved against the test binary's folder, so each model file must be copied into a Data
        /// folder of the build output.
        /// </summary>
        public static string PathOf(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        public static UIApplication Open(string name)
        {
            // Each call starts a new application, so no open document carries over between tests.
            var uiApplication = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApplication.OpenAndActivateDocument(PathOf(name));
            return uiApplication;
        }

        public static Document OpenDocument(string name) => Open(name).ActiveUIDocument.Document;
    }
}
