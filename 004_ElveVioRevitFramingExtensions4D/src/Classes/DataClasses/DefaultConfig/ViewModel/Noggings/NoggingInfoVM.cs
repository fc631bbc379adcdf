using ElveVio.Revit.FramingExtensions4D.Forms.RP;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
	// A nogging row tab; rows are told apart by a roman number after the caption.
	public class NoggingInfoVM : RuleParameterExtendedProviderBase
	{
		public int Index { get; set; }

		// " I", " II", ... for 1, 2, ...; "" for 0 or less
		public string GetRomanNumberFromIndex(int index)
		{
			string roman = "";
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string[] digits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			for (int i = 0; i < values.Length; i++)
				for (; index >= values[i]; index -= values[i])
					roman += digits[i];
			return roman.Length == 0 ? "" : " " + roman;
		}
	}
}
