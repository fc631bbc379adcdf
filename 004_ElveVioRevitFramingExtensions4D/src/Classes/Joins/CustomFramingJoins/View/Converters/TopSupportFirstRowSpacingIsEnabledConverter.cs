/*
 * Enables the first-row spacing input in every case except one: count (values[0]) is zero and the
 * identity (values[1]) is a top support. values[2] must be non-null, but its value is never read.
 * Missing inputs, a wrong identity type or any exception all give true.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.Converters
{


  //TopSupportFirstRowSpacingIsEnabledConverter          
  //---------------------------     
  public class TopSupportFirstRowSpacingIsEnabledConverter : MarkupExtension, IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      try
      {
        if (values[0] != null && values[1] != null && values[2] != null)
        {
          // An unboxing cast needs an exact int; a long or double throws and the result is true.
          var count = (int) values[0];

          if (count == 0)
          {
            var identity = values[1] as CustomJoinTypeIdentity;
            if(identity != null)
              return !identity.IsTopSupport();
          }
        }
      }
      catch{}

      return true;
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
