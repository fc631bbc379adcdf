/*
 * Doubles every underscore so WPF access-key handling shows it literally instead of treating it as
 * a mnemonic marker. ConvertBack collapses the pairs again.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.Converters
{
  #region ShowUnderscoreConverter

  //ShowUnderscoreConverter
  [ValueConversion(typeof(string), typeof(string))]
  public class ShowUnderscoreConverter : MarkupExtension, IValueConverter
  {
    public object Convert(
      object value, Type targetType, object parameter, CultureInfo culture)
    {
      var str = value as string;

      if (str == null)
        return null;

      // For example "A_B" becomes "A__B"; non-string input gives null.
      return str.Replace("_", "__");          
    }

    public object ConvertBack(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
      var str = value as string;

      if (str == null)
        return null;

      // Reverses Convert: "A__B" becomes "A_B", and a source "__" round-trips as "____" back to
      // "__".
      return str.Replace("__", "_");
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return this;
    }
  }

  #endregion

}
