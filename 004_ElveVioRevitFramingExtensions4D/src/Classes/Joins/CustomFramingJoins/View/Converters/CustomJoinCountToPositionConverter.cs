/*
 * One-way converter that passes a bool through unchanged and treats null as true.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.Converters
{
  #region CustomJoinCountToPositionConverter
  public class CustomJoinCountToPositionConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A non-bool value throws InvalidCastException here.
      return value == null || (bool)value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
  #endregion
}
