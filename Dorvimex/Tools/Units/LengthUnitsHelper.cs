/*
 * Converts lengths between five units by way of the metre and gives each unit a short display
 * code.
 */
using System;

namespace Dorvimex.Tools.Units
{
    public enum LengthUnits : int
    {
        Feet = 44,
        Meter = 45,
        Inch = 47,
        Centimeter = 48,
        Millimeter = 49,
    }

    public static class LengthUnitsHelper
    {
        /// <summary>
        /// Multiplies or divides by the unit's size in metres (foot 0.3048, inch 0.0254), e.g. 2
        /// inch gives 0.0508 m. A value outside the five members throws.
        /// </summary>
        public static double ConvertUser2Meter(double value, LengthUnits unit)
        {
            switch (unit)
            {
                case LengthUnits.Feet:
                    return value*0.3048;
                case LengthUnits.Meter:
                    return value;
                case LengthUnits.Inch:
                    return value*0.0254;
                case LengthUnits.Centimeter:
                    return value/100;
                case LengthUnits.Millimeter:
                    return value/1000;

            }
            throw new NotImplementedException("LengthUnitsHelper, unknown LengthUnit" + unit);

        }

        /// <summary>
        /// Inverse of ConvertUser2Meter with the same factors, so 0.0508 m to Inch gives back 2, up
        /// to floating-point rounding.
        /// </summary>
        public static double ConvertMeter2User(double value, LengthUnits destUnit)
        {
            switch (destUnit)
            {
                case LengthUnits.Feet:
                    return value / 0.3048;
                case LengthUnits.Meter:
                    return value;
                case LengthUnits.Inch:
                    return value / 0.0254;
                case LengthUnits.Centimeter:
                    return value*100;
                case LengthUnits.Millimeter:
                    return value*1000;

            }
            throw new NotImplementedException("ConvertMeter2User, unknown LengthUnit" + destUnit);
        }

        /// <summary>
        /// Unlike the converters, an unlisted value does not throw: enum ToString of a value with
        /// no member returns its number, e.g. 46 gives "46".
        /// </summary>
        public static string GetCode(LengthUnits lengthUnits)
        {
            switch (lengthUnits)
            {
                case LengthUnits.Feet:
                    return "Ft";
                case LengthUnits.Meter:
                    return "m";
                case LengthUnits.Inch:
                    return "inch";
                case LengthUnits.Centimeter:
                    return "cm";
                case LengthUnits.Millimeter:
                    return "mm";
            }
            return lengthUnits.ToString();
        }
    }
}
