/*
 * Converts volumetric flow rates between the FlowUnits units, maps those units to and from the
 * HartFlowUnits numbering, and derives flow or volume from weighed water, litres or pulse counts
 * over a time. Every rate conversion pivots on cubic metres per second:
 * ConversionFlowRateRatioToM3s gives the m3/s worth of one unit, FlowRate2M3s multiplies by it and
 * FlowRateM3s2Dest divides by it, so going from one unit to another takes those two calls in turn.
 * Weight-based methods turn mass into volume with a temperature-dependent water density and scale
 * by AirPressureCorrection. The velocity methods divide by the circular area of a pipe. The class
 * keeps no state.
 */
using System;
using Dorvimex.Globalization.Languages;
using Dorvimex.Tools.Units;

namespace Dorvimex.FlowMeter.Business.Controller
{
    /// <summary>
    /// Numbered 0 to 17 without gaps, and ToInt returns these numbers directly, so renumbering a
    /// member changes what callers receive. Each member also needs a case in
    /// ConversionFlowRateRatioToM3s, or rate conversion for it throws.
    /// </summary>
    public enum FlowUnits : int
    {
        L_S = 0,
        L_MIN = 1,
        L_H = 2,
        M3_S = 3,
        M3_MIN = 4,
        M3_H = 5,
        FT3_S = 6,
        FT3_MIN = 7,
        FT3_H = 8,

        GAL_S = 9,
        GAL_MIN = 10,
        GAL_H = 11,
        MG_D = 12,

        IG_S = 13,
        IG_MIN = 14,
        IG_H = 15,

        BBL_MIN = 16,
        FLOZ_MIN = 17,
    }

    /// <summary>
    /// Numbers the same flow units differently from FlowUnits (litres per second is 0 there and 24
    /// here), which is why Hart2FlowUnits and FlowUnits2Hart map member by member instead of
    /// casting. It has no fluid-ounce member.
    /// </summary>
    public enum HartFlowUnits : int
    {
        CubicFeetPerMinute = 15,
        GallonsPerMinute = 16,
        LitersPerMinute = 17,
        ImperialGallonsPerMinute = 18,
        CubicMeterPerHour = 19,
        GallonsPerSecond = 22,
        MillionGallonsPerDay = 23,
        LitersPerSecond = 24,
        CubicFeetPerSecond = 26,
        CubicMetersPerSecond = 28,
        ImperialGallonsPerHour = 30,
        CubicFeetPerHour = 130,
        CubicMetersPerMinute = 131,
        BarrelsPerMinute = 133,
        GallonsPerHour = 136,
        ImperialGallonsPerSecond = 137,
        LitersPerHour = 138
    }

    public static class FlowUnitsHelper
    {
        /// <summary>
        /// Multiplies every volume derived from weight below (WeightTimeTemp2FlowM3s,
        /// WeightTimeDensity2FlowM3s and ConvertWeight2Litres), so changing it shifts all three
        /// results by the same factor.
        /// </summary>
        public const double AirPressureCorrection = 1.0010499954223633;


        /// <summary>
        /// A plain cast: the FlowUnits values 0 to 17 all fit in a ushort, e.g. M3_H gives 5.
        /// </summary>
        public static ushort ToInt(FlowUnits unit)
        {
            return (ushort)unit;
        }

        /// <summary>
        /// With a language, looks up a key built from the member name, e.g. L_MIN gives the key
        /// "FlowUnit.L_MIN"; with null, returns the bare member name "L_MIN".
        /// </summary>
        public static string ToString(FlowUnits unit, ILanguage l)
        {
            if (l == null)
                return unit.ToString();
            return l.Get("FlowUnit." + unit.ToString());
        }


        #region convert Flow

        /// <summary>
        /// Each of the 17 HartFlowUnits members has a case, so the exception is reached only by an
        /// integer cast to HartFlowUnits that matches no member, such as 20.
        /// </summary>
        public static FlowUnits Hart2FlowUnits(HartFlowUnits hartUnit)
        {
            switch (hartUnit)
            {
                case HartFlowUnits.LitersPerSecond:
                    return FlowUnits.L_S;
                case HartFlowUnits.LitersPerMinute:
                    return FlowUnits.L_MIN;
                case HartFlowUnits.LitersPerHour:
                    return FlowUnits.L_H;
                case HartFlowUnits.CubicMetersPerSecond:
                    return FlowUnits.M3_S;
                case HartFlowUnits.CubicMetersPerMinute:
                    return FlowUnits.M3_MIN;
                case HartFlowUnits.CubicMeterPerHour:
                    return FlowUnits.M3_H;

                case HartFlowUnits.CubicFeetPerSecond:
                    return FlowUnits.FT3_S;
                case HartFlowUnits.CubicFeetPerMinute:
                    return FlowUnits.FT3_MIN;
                case HartFlowUnits.CubicFeetPerHour:
                    return FlowUnits.FT3_H;

                case HartFlowUnits.GallonsPerSecond:
                    return FlowUnits.GAL_S;
                case HartFlowUnits.GallonsPerMinute:
                    return FlowUnits.GAL_MIN;
                case HartFlowUnits.GallonsPerHour:
                    return FlowUnits.GAL_H;

                case HartFlowUnits.MillionGallonsPerDay:
                    return FlowUnits.MG_D;

                case HartFlowUnits.ImperialGallonsPerSecond:
                    return FlowUnits.IG_S;
                case HartFlowUnits.ImperialGallonsPerMinute:
                    return FlowUnits.IG_MIN;
                case HartFlowUnits.ImperialGallonsPerHour:
                    return FlowUnits.IG_H;


                case HartFlowUnits.BarrelsPerMinute:
                    return FlowUnits.BBL_MIN;
            }
            throw new NotImplementedException("Hart2FlowUnits, unknown HartFlowUnit" + hartUnit);
        }

        /// <summary>
        /// Inverse of Hart2FlowUnits: for the 17 shared units a round trip returns the starting
        /// value. FLOZ_MIN has no case and, like any unlisted value, falls through to the
        /// NotImplementedException.
        /// </summary>
        public static HartFlowUnits FlowUnits2Hart(FlowUnits flowUnit)
        {
            switch (flowUnit)
            {
                case FlowUnits.L_S:
                    return HartFlowUnits.LitersPerSecond;
                case FlowUnits.L_MIN:
                    return HartFlowUnits.LitersPerMinute;
                case FlowUnits.L_H:
                    return HartFlowUnits.LitersPerHour;
                case FlowUnits.M3_S:
                    return HartFlowUnits.CubicMetersPerSecond;
                case FlowUnits.M3_MIN:
                    return HartFlowUnits.CubicMetersPerMinute;
                case FlowUnits.M3_H:
                    return HartFlowUnits.CubicMeterPerHour;
                case FlowUnits.FT3_S:
                    return HartFlowUnits.CubicFeetPerSecond;
                case FlowUnits.FT3_MIN:
                    return HartFlowUnits.CubicFeetPerMinute;
                case FlowUnits.FT3_H:
                    return HartFlowUnits.CubicFeetPerHour;
                case FlowUnits.GAL_S:
                    return HartFlowUnits.GallonsPerSecond;
                case FlowUnits.GAL_MIN:
                    return HartFlowUnits.GallonsPerMinute;
                case FlowUnits.GAL_H:
                    return HartFlowUnits.GallonsPerHour;
                case FlowUnits.MG_D:
                    return HartFlowUnits.MillionGallonsPerDay;
                case FlowUnits.IG_S:
                    return HartFlowUnits.ImperialGallonsPerSecond;
                case FlowUnits.IG_MIN:
                    return HartFlowUnits.ImperialGallonsPerMinute;
                case FlowUnits.IG_H:
                    return HartFlowUnits.ImperialGallonsPerHour;
                case FlowUnits.BBL_MIN:
                    return HartFlowUnits.BarrelsPerMinute;
            }
            throw new NotImplementedException("FlowUnits2Hart, unknown FlowUnit" + flowUnit);
        }

        /// <summary>
        /// Returns how many m3/s one unit of the given rate is, written as a volume factor divided
        /// by 60 for per-minute units and by 3600 for per-hour units, e.g. L_H gives 0.001/3600,
        /// about 2.78e-7. Every listed factor is positive, so FlowRateM3s2Dest never divides by
        /// zero for a named unit.
        /// </summary>
        private static double ConversionFlowRateRatioToM3s(FlowUnits sourceFlowrateUnits)
        {
            switch (sourceFlowrateUnits)
            {
                case FlowUnits.L_S:
                    return 0.001;
                case FlowUnits.L_MIN:
                    return 0.001/60;
                case FlowUnits.L_H:
                    return 0.001/3600;
                case FlowUnits.M3_S:
                    return 1;
                case FlowUnits.M3_MIN:
                    return 1.0/60;
                case FlowUnits.M3_H:
                    return 1.0/3600;
                //cu.ft 

                case FlowUnits.FT3_S:
                    // The foot cubed: 0.3048 × 0.3048 × 0.3048 = 0.028316846592 m3 per cubic foot.
                    return 0.028_316_846_592;
                case FlowUnits.FT3_MIN:
                    return 0.028_316_846_592/60;
                case FlowUnits.FT3_H:
                    return 0.028_316_846_592/3600;
                //GAL 
                    // Converts from U.S. Gallons to m3
                    //
                    // Note: U.S. domestic gallons. 1 Gal = 231.0 cu.ins. = 3.785412 Ltr = 0.1337 ft3
                case FlowUnits.GAL_S:
                    return 0.003_785_411_784;
                case FlowUnits.GAL_MIN:
                    // Written as litres over 1000, this is the same 0.003785411784 m3 as GAL_S,
                    // then divided by 60 seconds.
                    return 3.785_411_784/1000/60;
                case FlowUnits.GAL_H:
                    return 3.785_411_784/1000/3600;
                case FlowUnits.MG_D:
                    // Converts from U.S. Million Gallon per Day to m3/s
//   = 0.003785411784 * 1e6 / 86400
//   = 0.043812636388888889
                    return 0.04381263638888889;

                //UK
                    //1 imperial gallon = 4.54609 liters.
                case FlowUnits.IG_S:
                    return 0.004_546_09;
                case FlowUnits.IG_MIN:
                    return 0.004_546_09/60;
                case FlowUnits.IG_H:
                    return 0.004_546_09/3600;
                // OIL 
                    // Converts from Barrels Per Minute (bbl/min) to m3/s
                    // 1 US liquid gallon = 3.785411784 liters
                    // 1 barrel = 42 gallons = 158.987294928 liters
                    // 1 minute = 60 s
                case FlowUnits.BBL_MIN:
                    // 42 × 3.785411784 L = 158.987294928 L per barrel, over 1000 for m3 and over
                    // 60 for seconds, about 0.0026498 m3/s per bbl/min.
                    return 158.987294928/1000/60;
                // FLUX pipeline 
                    // fluide oz per min (fl oz/min ) to m3/s
                    // 1 US liquid gallon = 3.785411784 liters
                    // 1 Fluide ounce (fl oz) = 1/128 gallon =  0.0295735295625
                    // 1 minute = 60 s

                    // 3.785411784/1000/128/60 = 4.92892159375e-7
                case FlowUnits.FLOZ_MIN:
                    // Kept as a literal, so it stays as written even if the gallon figure in the
                    // cases above is edited.
                    return 4.92892159375e-7;
            }
            // Reached by any FlowUnits value without a case, such as an integer cast outside 0 to
            // 17; all three public rate conversions pass this exception on.
            throw new NotImplementedException("ConversionFlowRate");
        }

        /// <summary>
        /// Multiplies by the unit's m3/s factor, e.g. 120 L/min × 0.001/60 = 0.002 m3/s.
        /// </summary>
        public static double FlowRate2M3s(double flowRate, FlowUnits sourceFlowrateUnits)
        {
            return flowRate*ConversionFlowRateRatioToM3s(sourceFlowrateUnits);
        }


        /// <summary>
        /// Divides by the destination unit's factor, the inverse of FlowRate2M3s, e.g. 0.002 m3/s ÷
        /// (0.001/60) = 120 L/min.
        /// </summary>
        public static double FlowRateM3s2Dest(double flowRateM3s, FlowUnits destFlowrateUnits)
        {
            return flowRateM3s/ConversionFlowRateRatioToM3s(destFlowrateUnits);
        }

        /// <summary>
        /// Turns the destination unit's m3/s factor into m3/h per one destination unit (factor ×
        /// 3600) and divides the input by it. For L_MIN, 0.001/60 × 3600 = 0.06 m3/h, so 6 m3/h
        /// becomes 6 / 0.06 = 100 L/min.
        /// </summary>
        public static double ConvertFlowRateM3H2Dest(double flowRateM3H, FlowUnits destFlowrateUnits)
        {
            double toM3Sec = ConversionFlowRateRatioToM3s(destFlowrateUnits);
            return flowRateM3H/ConvertRateM3sToM3h(toM3Sec);
        }
        #endregion

        #region Flow calculation methods

        /// <summary>
        /// Water density in kg/m3 from a rational function of temperature. The squared term
        /// vanishes at 3.983035, where the result is its maximum of 999.972, and grows on either
        /// side. At 20 the fraction is about 0.001768, giving roughly 998.20.
        /// </summary>
        public static double GetWaterDensityTanaka(double temperature)
        {
            return 999.972*
                        (1 -
                         (((Math.Pow(temperature - 3.983035, 2))*(temperature + 301.797))/
                          (522528.9*(temperature + 69.34881))));
        }

        /// <summary>
        /// Same expression as GetWaterDensityTanaka with only the leading factor changed, so every
        /// result is that method's result scaled by 999.97495/999.972.
        /// </summary>
        public static double GetWaterDensityTanakaSMOW(double temperature)
        {
            return 999.97495*
                        (1 -
                         (((Math.Pow(temperature - 3.983035, 2))*(temperature + 301.797))/
                          (522528.9*(temperature + 69.34881))));
        }


        /// <summary>
        /// Mass over density gives volume, and over time gives rate: with weight in kg and time in
        /// seconds the result is m3/s. For example, 9.982 kg in 10 s at 20 gives about 0.001 m3/s
        /// before the AirPressureCorrection factor. A zero time yields infinity or NaN, not an
        /// exception.
        /// </summary>
        public static double WeightTimeTemp2FlowM3s(double time, double weight, double temperature)
        {
            // https://www.nist.gov/pml/weights-and-measures/water-contains
            double waterDensity = GetWaterDensityTanaka(temperature);
            return weight/(waterDensity*time)*AirPressureCorrection;
        }

        /// <summary>
        /// Same as WeightTimeTemp2FlowM3s but uses the given density in place of the temperature
        /// formula; density must be in kg/m3 for an m3/s result.
        /// </summary>
        public static double WeightTimeDensity2FlowM3s(double time, double weight, double density)
        {
            // https://www.nist.gov/pml/weights-and-measures/water-contains

            return weight/(density*time)*AirPressureCorrection;
        }


        public static double LitresTime2FlowM3s(double time_s, double litres)
        {
            // Litres over 1000 give m3, then divided by seconds: 60 L in 60 s is 0.001 m3/s.
            return litres/(time_s*1000);
        }

        /// <summary>
        /// Volume in m3 from mass over density, times 1000 for litres: 998.2 kg at 20 is about 1000
        /// L, or about 1001.05 L after AirPressureCorrection.
        /// </summary>
        public static double ConvertWeight2Litres(double weight, double temperature)
        {
            double waterDensity = GetWaterDensityTanaka(temperature);
            return weight/waterDensity*AirPressureCorrection*1000;
        }


        /// <summary>
        /// Yields m3/s when pulseRatio is pulses per m3 and time is in seconds: 1000 pulses at
        /// 10000 pulses/m3 over 10 s gives 0.01 m3/s.
        /// </summary>
        public static double TimePulses2FlowM3s(double time, double pulses, double pulseRatio)
        {
            return pulses/(pulseRatio*time);
        }

        /// <summary>
        /// Conversion between Flow Rate (m3/s) and Flow Velocity (m/s.)
        /// </summary>
        /// <param name="valueInM3s">Source value in m3/s</param>
        /// <param name="diameterMeters">Diameter in meters</param>
        /// <returns></returns>
        public static double FlowRateM3sToVelocityMs(double valueInM3s, double diameterMeters)
        {
            // Divides by the circle area π·d²/4: 0.01 m3/s in a 0.1 m pipe (area about 0.007854
            // m2) moves at about 1.27 m/s. A zero diameter yields infinity.
            return valueInM3s/(diameterMeters*diameterMeters*(Math.PI/4));
        }

        /// <summary>
        /// Conversion between Flow Rate (m3/s) and Flow Velocity (m/s.)
        /// </summary>
        /// <param name="valueInMs">Source value in m/s</param>
        /// <param name="diameterMeters">Diameter in meters</param>
        /// <returns></returns>
        public static double FlowVelocityMsToRateM3s(double valueInMs, double diameterMeters)
        {
            // Exact inverse of FlowRateM3sToVelocityMs, multiplying by the same area, so 1.27 m/s
            // in 0.1 m gives back about 0.01 m3/s.
            return valueInMs*(diameterMeters*diameterMeters*(Math.PI/4));
        }


        public static double MMToMeter(double mm)
        {
            return mm/1000;
        }

        /// <summary>
        /// Convert Flow rate to velocity in Meters per second
        /// </summary>
        /// <param name="flowVolume"></param>
        /// <param name="diameterMM"></param>
        /// <param name="sourceFlowrateUnits"></param>
        /// <returns></returns>
        public static double FlowRateToFlowVelocityMs(double flowVolume, double diameterMM, FlowUnits sourceFlowrateUnits)
        {
            // Chains three steps: rate to m3/s by unit, millimetres to metres, then division by
            // the pipe area. For example, 600 L/min (0.01 m3/s) in a 100 mm pipe is about 1.27
            // m/s. Throws like ConversionFlowRateRatioToM3s for an unlisted unit.
            return FlowRateM3sToVelocityMs(FlowRate2M3s(flowVolume, sourceFlowrateUnits), MMToMeter(diameterMM));
        }

        public static double ConvertRateM3sToM3h(double m3sRate)
        {
            // Seconds to hours: 60 × 60 = 3600, so 0.001 m3/s is 3.6 m3/h. ConvertFlowRateM3H2Dest
            // also feeds it a per-unit factor rather than a rate.
            return m3sRate*60*60;
        }

        public static double ConvertRateM3hToM3s(double m3hRate)
        {
            // Inverse of ConvertRateM3sToM3h: 3.6 m3/h gives 0.001 m3/s.
            return m3hRate/3600;
        }

        #endregion
    }
}
