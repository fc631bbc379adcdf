using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    public interface IAutoPlateSplitter
    {
        // splits the frame's plates longer than the stock length; gives the new pieces (the caller holds the transaction)
        List<FamilyInstance> Split();
    }
}
