// Stand-in for the Revit API (Revit 2019-2021): parameters, definitions, units (DisplayUnitType era).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Definition
    {
        internal Definition() { }
        public string Name { get; internal set; }
        public ParameterType ParameterType { get; internal set; }
        public BuiltInParameterGroup ParameterGroup { get; internal set; } = BuiltInParameterGroup.INVALID;
        public UnitType UnitType => ParameterType == ParameterType.Length ? UnitType.UT_Length : ParameterType == ParameterType.Area ? UnitType.UT_Area
            : ParameterType == ParameterType.Volume ? UnitType.UT_Volume : ParameterType == ParameterType.Angle ? UnitType.UT_Angle : UnitType.UT_Number;
    }

    public class InternalDefinition : Definition
    {
        public BuiltInParameter BuiltInParameter { get; internal set; } = BuiltInParameter.INVALID;
    }

    public class Parameter
    {
        internal BuiltInParameter Bip = BuiltInParameter.INVALID; internal Guid? Guid; internal object Value;
        internal Parameter(Element owner, string name, BuiltInParameter bip, StorageType storage, ParameterType type, object value)
        {
            Element = owner; Bip = bip; StorageType = storage; Value = value;
            Definition = new InternalDefinition { Name = name ?? bip.ToString(), ParameterType = type, BuiltInParameter = bip };
        }
        internal static Parameter ReadOnly(Element owner, BuiltInParameter bip, StorageType st, object value) =>
            new Parameter(owner, bip.ToString(), bip, st, st == StorageType.String ? ParameterType.Text : ParameterType.Invalid, value) { IsReadOnly = true };
        public Definition Definition { get; }
        public Element Element { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; internal set; }
        public bool IsShared => Guid.HasValue;
        public Guid GUID => Guid ?? throw new Exceptions.InvalidOperationException("The parameter is not a shared parameter.");
        public bool HasValue => Value != null;
        public DisplayUnitType DisplayUnitType => Definition.UnitType == UnitType.UT_Length ? Element?.Document?.GetUnits().GetFormatOptions(UnitType.UT_Length).DisplayUnits ?? DisplayUnitType.DUT_MILLIMETERS
            : Definition.UnitType == UnitType.UT_Angle ? DisplayUnitType.DUT_DECIMAL_DEGREES : DisplayUnitType.DUT_GENERAL;
        static int StableHash(string s) { unchecked { int h = 17; foreach (var c in s) h = h * 31 + c; return h == int.MinValue ? 0 : h; } }

        public double AsDouble() => StorageType == StorageType.Double && Value != null ? (double)Value : 0;
        public int AsInteger() => StorageType == StorageType.Integer && Value != null ? (int)Value : 0;
        public string AsString() => StorageType == StorageType.String ? (string)Value : null;
        public ElementId AsElementId() => StorageType == StorageType.ElementId && Value != null ? (ElementId)Value : ElementId.InvalidElementId;
        public string AsValueString()
        {
            if (Value == null) return StorageType == StorageType.String ? null : "";
            switch (StorageType)
            {
                case StorageType.Double:
                    var v = AsDouble();
                    if (Definition.UnitType == UnitType.UT_Length)
                    {
                        var fo = Element?.Document?.GetUnits().GetFormatOptions(UnitType.UT_Length) ?? new FormatOptions(DisplayUnitType.DUT_MILLIMETERS);
                        var x = UnitUtils.ConvertFromInternalUnits(v, fo.DisplayUnits);
                        return (Math.Round(x / fo.Accuracy) * fo.Accuracy).ToString("0.#########", CultureInfo.InvariantCulture);
                    }
                    if (Definition.UnitType == UnitType.UT_Angle) return (v * 180 / Math.PI).ToString("0.00", CultureInfo.InvariantCulture) + "°";
                    return v.ToString("0.##", CultureInfo.InvariantCulture);
                case StorageType.Integer:
                    return Definition.ParameterType == ParameterType.YesNo ? (AsInteger() != 0 ? "Yes" : "No") : AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.ElementId:
                    var id = AsElementId(); return id.IntegerValue < 0 ? (id.IntegerValue == -1 ? "" : Category.Get(id.IntegerValue).Name) : Element?.Document?.GetElement(id)?.Name ?? "";
                default: return (string)Value;
            }
        }
        bool SetValue(StorageType st, object v)
        {
            if (IsReadOnly) throw new Exceptions.InvalidOperationException("The parameter is read-only.");
            if (st != StorageType) return false;
            var old = Value; Element?.Document?.Modify(() => Value = old); Value = v; return true;
        }
        public bool Set(double value) => SetValue(StorageType.Double, value);
        public bool Set(int value) => SetValue(StorageType.Integer, value);
        public bool Set(string value) => SetValue(StorageType.String, value);
        public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);
        /// <summary>
        /// Only lengths are converted from display units in this stub, so an angle string such as
        /// "90" is stored as 90 radians, unlike Revit, which reads it in the display units
        /// (degrees) and converts it. Parsing here also uses the invariant culture and plain
        /// numbers only, so text carrying a unit symbol fails and returns false.
        /// </summary>
        public bool SetValueString(string text)
        {
            if (StorageType == StorageType.Double && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                return Set(Definition.UnitType == UnitType.UT_Length ? UnitUtils.ConvertToInternalUnits(d, DisplayUnitType) : d);
            if (StorageType == StorageType.Integer && int.TryParse(text, out var i)) return Set(i);
            return StorageType == StorageType.String && Set(text);
        }
    }

    public class ParameterSet : IEnumerable<Parameter>
    {
        readonly List<Parameter> _items = new List<Parameter>();
        public bool Insert(Parameter p) { if (_items.Contains(p)) return false; _items.Add(p); return true; }
        public IEnumerator<Parameter> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FormatOptions
    {
        public FormatOptions() { }
        public FormatOptions(DisplayUnitType displayUnits) { DisplayUnits = displayUnits; }
        public FormatOptions(DisplayUnitType displayUnits, double accuracy) : this(displayUnits) { Accuracy = accuracy; }
        public DisplayUnitType DisplayUnits { get; set; } = DisplayUnitType.DUT_MILLIMETERS;
        public double Accuracy { get; set; } = 1;
    }

    public class Units
    {
        readonly Dictionary<UnitType, FormatOptions> _fo = new Dictionary<UnitType, FormatOptions>();
        internal Units(DisplayUnitType length)
        {
            _fo[UnitType.UT_Length] = new FormatOptions(length, length == DisplayUnitType.DUT_MILLIMETERS ? 1 : length == DisplayUnitType.DUT_METERS ? 0.001 : 0.01);
            _fo[UnitType.UT_Area] = new FormatOptions(DisplayUnitType.DUT_SQUARE_METERS, 0.01);
            _fo[UnitType.UT_Volume] = new FormatOptions(DisplayUnitType.DUT_CUBIC_METERS, 0.01);
            _fo[UnitType.UT_Angle] = new FormatOptions(DisplayUnitType.DUT_DECIMAL_DEGREES, 0.01);
        }
        public FormatOptions GetFormatOptions(UnitType unitType) => _fo.TryGetValue(unitType, out var f) ? f : new FormatOptions(DisplayUnitType.DUT_GENERAL, 0.01);
    }

    public static class UnitUtils
    {
        /// <summary>
        /// Any unit not listed falls through to a factor of 1 in this stub, so decimeters or square
        /// centimeters, for example, pass through unconverted, unlike Revit, which scales them from
        /// internal feet.
        /// </summary>
        static double Factor(DisplayUnitType u)
        {
            switch (u)
            {
                case DisplayUnitType.DUT_METERS: return 0.3048;
                case DisplayUnitType.DUT_CENTIMETERS: return 30.48;
                case DisplayUnitType.DUT_MILLIMETERS: return 304.8;
                case DisplayUnitType.DUT_DECIMAL_INCHES: case DisplayUnitType.DUT_FRACTIONAL_INCHES: return 12;
                case DisplayUnitType.DUT_SQUARE_METERS: return 0.09290304;
                case DisplayUnitType.DUT_SQUARE_MILLIMETERS: return 92903.04;
                case DisplayUnitType.DUT_CUBIC_METERS: return 0.028316846592;
                case DisplayUnitType.DUT_CUBIC_MILLIMETERS: return 28316846.592;
                case DisplayUnitType.DUT_DECIMAL_DEGREES: return 180 / Math.PI;
                default: return 1;
            }
        }
        public static double ConvertFromInternalUnits(double value, DisplayUnitType displayUnit) => value * Factor(displayUnit);
        public static double ConvertToInternalUnits(double value, DisplayUnitType displayUnit) => value / Factor(displayUnit);
    }
}
