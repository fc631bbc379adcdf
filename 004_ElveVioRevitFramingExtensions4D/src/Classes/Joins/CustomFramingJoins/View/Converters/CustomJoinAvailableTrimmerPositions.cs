/*
 * Multi-binding converter that filters the trimmer-position members in values[0] down to those the
 * join identity in values[1] accepts. It checks the array length before indexing. Any other
 * failure returns the unfiltered values[0].
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Revit.FramingExtensions4D.Forms.MarkupExtensions.EnumerationExtension;
using ElveVio.Revit.FramingExtensions4D.Frame.FrameElements.Opening;


namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.Converters
{
  public class CustomJoinAvailableTrimmerPositions : MarkupExtension, IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      try
      {
        if (values != null && values.Length >= 2 && values[0] != null && values[1] != null)
        {
          var identity = values[1] as CustomJoinTypeIdentity;

          if (identity != null)
          {
            var allPositionTypes = values[0] as EnumerationMember[];

            // Values are cast to TrimmerType; if values[0] is not an EnumerationMember array the
            // null-conditional gives null, not the original list.
            return allPositionTypes?.Where(x => identity.IsJoinItemTrimmerPositionValid((TrimmerType)x.Value)).ToArray();

          }
        }
      }
      catch { }
      // Reached when an input is missing, the identity has another type, or a cast throws.
      return values[0];
    }

    public object[] ConvertBack(object value, Type[] targetTypes,
      object parameter, CultureInfo culture)
    {
      throw new NotSupportedException("Not implemented");
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return this;
    }
  }
}
