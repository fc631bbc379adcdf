using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ElveVio.Tests
{
    /// <summary>Opens the test models the way the host does.</summary>
    internal static class ModelFiles
    {
        public static string PathOf(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        public static UIApplication Open(string name)
        {
            var uiApplication = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApplication.OpenAndActivateDocument(PathOf(name));
            return uiApplication;
        }

        public static Document OpenDocument(string name) => Open(name).ActiveUIDocument.Document;
    }
}
