using Autodesk.Revit.DB;
using ElveVio.ElementUtils;

namespace ElveVio.ElementExtentions.StorageClasses.CNC
{
	// The CNC identification of an element, read from its parameters ("FM SortMark", "CNC Part Name", "CNC Part Number", Mark).
	public static class CNCElementCollection
	{
		public const string FM_SortMarkParameterName = "FM SortMark";
		public const string CNCPartNameParameterName = "CNC Part Name";
		public const string CNCPartNumberParameterName = "CNC Part Number";

		// orId: the element id when the sort mark is empty
		public static string GetFM_SortMark(this Element e, bool orId = false)
		{
			return OrId(e, Value(e, FM_SortMarkParameterName), orId);
		}

		public static string Get_FMSortMark(this Element e)
		{
			return GetFM_SortMark(e);
		}

		public static string GetCNCPartNumber(this Element e)
		{
			return Value(e, CNCPartNumberParameterName);
		}

		public static string GetCNCPartNameOrId(Element e)
		{
			return OrId(e, Value(e, CNCPartNameParameterName), true);
		}

		public static string GetCNCPartNumberOrId(Element e)
		{
			return OrId(e, GetCNCPartNumber(e), true);
		}

		public static string GetMarkOrId(Element e)
		{
			return OrId(e, ElementInfoUtils.GetMark(e), true);
		}

		// instance value, else the value of the element's type; "" when missing
		private static string Value(Element e, string name)
		{
			return e.GetParameter_InstanceOrType(name)?.GetParameterValueString(false) ?? "";
		}

		private static string OrId(Element e, string value, bool orId)
		{
			return string.IsNullOrWhiteSpace(value) && orId && e != null ? e.Id.IntegerValue.ToString() : value ?? "";
		}
	}
}
