using Autodesk.Revit.DB.Structure;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
	public static class StudTypeUtilities
	{
		// The caption of a member kind: "enumStudType<StudType>" in the string table, most specific key first
		// (configuration kind and material, configuration kind, material, plain); "" when there is none.
		public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
		{
			string key = "enumStudType" + studType;
			foreach (string k in new[] { key + configurationType + materialType, key + configurationType, key + materialType, key })
			{
				string text = FramingLocalizationUtils.GetString(k, "");
				if (text != "")
					return text;
			}
			return "";
		}
	}
}
