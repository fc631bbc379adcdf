/*
 * LayoutPoints returns the list the constructor received, not a copy, so changes made through
 * either side are shared.
 */
using System.Collections.Generic;

namespace ElveVio.Revit.InsertExtensions.Model
{
    // The details laid out along one line.
    public class DetailLayout
    {
        private readonly List<DetailLayoutPoint> _points;

        public DetailLayout(List<DetailLayoutPoint> points)
        {
            _points = points;
        }

        public List<DetailLayoutPoint> LayoutPoints() => _points;
    }
}
