using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.Split.Strategies
{
	public static class PartSplitCalculationUtils
	{
		// The division profile types loaded in the document (category "Division Profiles"), by name.
		public static List<FamilySymbol> GetAvailableDivisionProfiles(Document doc)
		{
			// OST_DivisionProfiles, looked up by name: the Revit stand-in does not define it (yet)
			if (doc == null || !Enum.TryParse("OST_DivisionProfiles", out BuiltInCategory category))
				return new List<FamilySymbol>();
			return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).OfCategory(category)
				.Cast<FamilySymbol>().OrderBy(x => x.FamilyName + " : " + x.Name).ToList();
		}
	}
}
