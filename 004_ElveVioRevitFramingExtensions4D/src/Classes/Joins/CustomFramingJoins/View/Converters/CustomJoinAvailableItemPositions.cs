/*
 * Multi-binding converter that takes the full list of item-position members in values[0] and a
 * join identity in values[1], and keeps only the positions that identity accepts. If either input
 * is missing or anything throws, the unfiltered values[0] is returned. A List overload applies the
 * same filter from code.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;
using ElveVio.Revit.FramingExtensions4D.Forms.MarkupExtensions.MultilangEnumerationExtension;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.Converters
{
  public class CustomJoinAvailableItemPositions: MarkupExtension, IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      try
      {
        // An array shorter than two throws here, is caught, and falls through to the unfiltered
        // result.
        if (values[0] != null && values[1] != null)
        {
          var identity = values[1] as CustomJoinTypeIdentity;
          if (identity != null)
          {
           return GetValid(values, identity);
          }
        }
      }
      catch { }
      return values[0];
    }

    static object GetValid(object[] values, CustomJoinTypeIdentity identity)
    {
      var allPositionTypes = values[0] as EnumerationMember[];

      // A values[0] that is not an EnumerationMember array yields null rather than the original
      // value.
      if (allPositionTypes == null)
        return null;

      // Each member's Value is cast to JoinItemPossition; a value of another type throws and
      // Convert returns the unfiltered list.
      return allPositionTypes.Where(x => identity.IsJoinItemPositionValid((JoinItemPossition)x.Value)).ToArray();
    }

    public static List<EnumerationMember> GetValid(List<EnumerationMember> allPositionTypes, CustomJoinTypeIdentity identity)
    {
      // This overload has no try, so a null list or identity throws to the caller.
      return allPositionTypes.Where(x => identity.IsJoinItemPositionValid((JoinItemPossition)x.Value)).ToList();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException("Not implemented");
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      // Returning itself lets XAML use the converter inline as a markup extension.
      return this;
    }
  }
}
