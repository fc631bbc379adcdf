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
			if (doc == null)
				return new List<FamilySymbol>();
			return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_DivisionProfiles)
				.Cast<FamilySymbol>().OrderBy(x => x.FamilyName + " : " + x.Name).ToList();
		}
	}
}
