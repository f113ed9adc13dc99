/*
 * Maps volume units to and from HART codes and converts volumes between user units and m3. It also
 * turns pulse counts into m3. VolumeUserUnits2Metric multiplies by a per-unit m3 factor from one
 * private table, and MetricVolume2UserUnits divides by the same factor. A unit missing from that
 * table therefore makes both directions throw. ToInt and ToString give each unit a number and a
 * display label.
 */
using System;
using Dorvimex.Globalization.Languages;

namespace Dorvimex.FlowMeter.Business.Controller
{
    /// <summary>
    /// The trailing numbers are the matching HartUnits codes. Pounds, Ounces and Acre_Feet have
    /// none listed.
    /// </summary>
    public enum VolumeUnits : int //HartUnits
    {
        /// <summary>
        /// ToInt exposes these values as numbers, so keep the existing values stable when adding
        /// members.
        /// </summary>
        Liters = 0, //41
        Hectoliters = 1, //236

        Cubic_Meters = 2, //43
        Cubic_Feet = 3, //112
        Us_Gallons = 4, //40
        Mega_Gallons = 5, // 240
        Uk_Gallons = 6, //42

        Pounds = 7,
        Ounces = 8,
        Acre_Feet = 9,
        Barrels = 10 // 46
    }

    /// <summary>
    /// Hart2Units has a case for every member, so it throws only for an integer cast to this type
    /// that matches no member.
    /// </summary>
    public enum HartUnits : int
    {
        Gallons = 40,
        Liters = 41,
        ImperialGallons = 42,
        CubicMeters = 43,
        Barrels = 46,
        CubicFeet = 112,
        Hectoliters = 236,
        MegaGallons = 240,
        AcreeFeet = 241
    }

    public static class VolumeUnitsHelper
    {
        /// <summary>
        /// Throws for any code with no case. No HART code maps to Pounds or Ounces.
        /// </summary>
        public static VolumeUnits Hart2Units(HartUnits hartUnits)
        {
            switch (hartUnits)
            {
                case HartUnits.Gallons:
                    return VolumeUnits.Us_Gallons;
                case HartUnits.Liters:
                    return VolumeUnits.Liters;
                case HartUnits.ImperialGallons:
                    return VolumeUnits.Uk_Gallons;
                case HartUnits.CubicMeters:
                    return VolumeUnits.Cubic_Meters;
                case HartUnits.Barrels:
                    return VolumeUnits.Barrels;
                case HartUnits.CubicFeet:
                    return VolumeUnits.Cubic_Feet;
                case HartUnits.Hectoliters:
                    return VolumeUnits.Hectoliters;
                case HartUnits.MegaGallons:
                    return VolumeUnits.Mega_Gallons;
                case HartUnits.AcreeFeet:
                    return VolumeUnits.Acre_Feet;
            }

            throw new NotImplementedException("Units2Hart, unknown hartUnits" + hartUnits);
        }

        /// <summary>
        /// Pounds and Ounces have no HART code and throw here.
        /// </summary>
        public static HartUnits Units2Hart(VolumeUnits units)
        {
            // Acre_Feet maps to AcreeFeet (241) here, even though VolumeUnits lists no trailing
            // code for it.
            switch (units)
            {
                case VolumeUnits.Liters:
                    return HartUnits.Liters;
                case VolumeUnits.Hectoliters:
                    return HartUnits.Hectoliters;
                case VolumeUnits.Cubic_Meters:
                    return HartUnits.CubicMeters;
                case VolumeUnits.Cubic_Feet:
                    return HartUnits.CubicFeet;
                case VolumeUnits.Us_Gallons:
                    return HartUnits.Gallons;
                case VolumeUnits.Mega_Gallons:
                    return HartUnits.MegaGallons;
                case VolumeUnits.Acre_Feet:
                    return HartUnits.AcreeFeet;
                case VolumeUnits.Uk_Gallons:
                    return HartUnits.ImperialGallons;
                case VolumeUnits.Barrels:
                    return HartUnits.Barrels;
            }
            throw new NotImplementedException("Units2Hart, unknown units" + units);
        }

        /// <summary>
        ///     Returns the volume of one unit in M3
        /// </summary>
        /// <param name="sourceUnit">Volume unit</param>
        /// <returns>Volume of one unit in m3</returns>
        private static double ConversionOneVolumeToM3(VolumeUnits sourceUnit)
        {
            // This starting value is never returned, because every unit without a case reaches the
            // default throw.
            double ret = 0;

            switch (sourceUnit)
            {
                case VolumeUnits.Liters:
                    ret = 0.001;
                    break;
                case VolumeUnits.Hectoliters:
                    // A hectoliter is 100 L, so the factor is 0.1 m3.
                    ret = 0.001 * 100;
                    break;

                case VolumeUnits.Cubic_Meters:
                    ret = 1;
                    break;

                case VolumeUnits.Cubic_Feet:
                    ret = 0.028316846592;
                    break;

                case VolumeUnits.Us_Gallons:
                    ret = 3.785411784/1000;
                    break;
                case VolumeUnits.Mega_Gallons:
                    // A megagallon is one million US gallons: 3.785411784 L × 1e6 / 1000 = 3785.41
                    // m3.
                    ret = 3.785411784*1000;
                    break;
                case VolumeUnits.Uk_Gallons:
                    ret = 4.54609/1000;
                    break;

                case VolumeUnits.Barrels:
                    ret = 158.987294928/1000;
                    break;
                // Ounces are US fluid ounces, 1/128 of a US gallon: 3.785411784 / 128 / 1000 ≈
                // 2.957e-5 m3.
                case VolumeUnits.Ounces:
                    ret = 2.95735295625e-5;
                    break;
                case VolumeUnits.Acre_Feet:
                    // One acre-foot is 43560 ft3 × 0.028316846592, which equals 1233.48 m3.
                    ret = 1233.48183754752;
                    break;
                // Pounds has no case and ends up here, so VolumeUserUnits2Metric and
                // MetricVolume2UserUnits both throw for it.
                default:
                    throw new NotImplementedException("ConversionOneVolumeToM3, unknown VolumeUnit" + sourceUnit);
            }
            return ret;
        }

        public static double VolumeUserUnits2Metric(double volume, VolumeUnits sourceUnit)
        {
            // Example: 10 Barrels × 0.158987294928 = 1.58987 m3.
            return volume*ConversionOneVolumeToM3(sourceUnit);
        }


        #region to string


        public static ushort ToInt(VolumeUnits unit)
        {
            // The members run from 0 to 10, so the cast does not truncate.
            return (ushort)unit;
        }
        
        public static string ToString(VolumeUnits unit, ILanguage l)
        {
            // With no language the enum name, such as "Us_Gallons", is returned. Otherwise the
            // lookup key is "VolumeUnit.Us_Gallons".
            if (l == null)
                return unit.ToString();
            return l.Get("VolumeUnit." + unit.ToString());
        }
        #endregion

        public static double MetricVolume2UserUnits(double volume, VolumeUnits destUnit)
        {
            // Inverse of VolumeUserUnits2Metric. Every factor in the table is nonzero, so this
            // never divides by zero for a known unit. Example: 1 m3 in Us_Gallons is 1 /
            // 0.003785411784 ≈ 264.17.
            return volume/ConversionOneVolumeToM3(destUnit);
        }

        /// <summary>
        /// pulseRatioM3 is pulses per m3. Example: 5000 pulses at 1000 pulses/m3 gives 5 m3.
        /// </summary>
        public static double Pulses2VolumeM3(double pulses, double pulseRatioM3)
        {
            // This is double division, so a ratio of zero gives infinity or NaN instead of
            // throwing.
            return pulses/pulseRatioM3;
        }
    }
}
