using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using ElveVio.Revit.InsertExtensions.Model;

namespace ElveVio.Revit.InsertExtensions.Insertion
{
    // Lays details out along a line by the rule's XAxis settings: SideOffset from both ends, evenly, at most Spacing apart
    // (Spacing 0: at both ends only; a line shorter than the side offsets: its middle).
    // Host, symbol and view are for inserting the details; the layout does not need them.
    public class DetailsLayouter
    {
        private readonly SDRule _rule;

        public DetailsLayouter(Element host, SDRule rule, Document doc, FamilySymbol symbol, View view)
        {
            _rule = rule;
        }

        public List<DetailLayout> GetDetailLayouts(Line line)
        {
            var result = new List<DetailLayout>();
            if (line == null) return result;
            XAxisSettings x = _rule?.XAxis ?? new XAxisSettings();
            XYZ start = line.GetEndPoint(0), dir = line.Direction;
            double length = line.Length, free = length - 2 * x.SideOffset;
            var positions = new List<double>();
            if (free < 1e-9)
                positions.Add(length / 2);
            else
            {
                int intervals = x.Spacing > 1e-9 ? Math.Max(1, (int)Math.Ceiling(free / x.Spacing - 1e-9)) : 1;
                for (int i = 0; i <= intervals; i++)
                    positions.Add(x.SideOffset + free * i / intervals);
            }
            var points = new List<DetailLayoutPoint>();
            foreach (double d in positions)
                points.Add(new DetailLayoutPoint(start + dir * d));
            result.Add(new DetailLayout(points));
            return result;
        }
    }
}
