/*
 * Checks the unit conversion helpers against known factors and formulas: flow rate, volume and
 * length conversions, HART unit mappings, water density, flow velocity, pipe diameter names and
 * localized unit names. Several checks loop over every enum value, so a unit with no factor,
 * mapping or sheet entry fails here. Units with no factor or mapping are expected to throw
 * NotImplementedException instead of returning a value.
 */
using System;
using Dorvimex.FlowMeter.Business.Controller;
using Dorvimex.Tools.Units;
using Xunit;

namespace Tests
{
    public class UnitsTests
    {
        [Fact]
        public void FlowRateConversions()
        {
            // 120 l/min is 0.12 m3 per 60 s, which gives 0.002 m3/s; the last argument is the
            // number of decimal places compared.
            Assert.Equal(0.002, FlowUnitsHelper.FlowRate2M3s(120, FlowUnits.L_MIN), 12);
            // 0.001 m3/s times 3600 s gives 3.6 m3/h.
            Assert.Equal(3.6, FlowUnitsHelper.FlowRateM3s2Dest(0.001, FlowUnits.M3_H), 12);
            // Converting one barrel per minute there and back must give 1, whatever the factor is.
            Assert.Equal(1, FlowUnitsHelper.FlowRateM3s2Dest(FlowUnitsHelper.FlowRate2M3s(1, FlowUnits.BBL_MIN), FlowUnits.BBL_MIN), 12);
            // 36 m3/h are 0.01 m3/s, about 158.5 US gallons per minute.
            Assert.Equal(158.503, FlowUnitsHelper.ConvertFlowRateM3H2Dest(36, FlowUnits.GAL_MIN), 3);
            // Every flow unit must turn 1 into a positive rate, which catches a zero or absent
            // factor.
            foreach (FlowUnits unit in Enum.GetValues(typeof(FlowUnits)))
                Assert.True(FlowUnitsHelper.FlowRate2M3s(1, unit) > 0);
        }

        [Fact]
        public void VolumeAndLengthConversions()
        {
            Assert.Equal(0.003785411784, VolumeUnitsHelper.VolumeUserUnits2Metric(1, VolumeUnits.Us_Gallons), 12);
            Assert.Equal(1000, VolumeUnitsHelper.MetricVolume2UserUnits(1, VolumeUnits.Liters), 9);
            // One acre-foot is about 1233.48 m3.
            Assert.Equal(1233.48183754752, VolumeUnitsHelper.VolumeUserUnits2Metric(1, VolumeUnits.Acre_Feet), 9);
            // 5000 pulses divided by 1000 give 5.
            Assert.Equal(5, VolumeUnitsHelper.Pulses2VolumeM3(5000, 1000));
            // Pounds have no volume factor.
            Assert.Throws<NotImplementedException>(() => VolumeUnitsHelper.MetricVolume2UserUnits(1, VolumeUnits.Pounds));
            Assert.Equal(0.3048, LengthUnitsHelper.ConvertUser2Meter(1, LengthUnits.Feet), 12);
            Assert.Equal(2.5, LengthUnitsHelper.ConvertMeter2User(LengthUnitsHelper.ConvertUser2Meter(2.5, LengthUnits.Inch), LengthUnits.Inch), 12);
            Assert.Equal("mm", LengthUnitsHelper.GetCode(LengthUnits.Millimeter));
            Assert.Throws<NotImplementedException>(() => LengthUnitsHelper.ConvertUser2Meter(1, (LengthUnits)1));
        }

        [Fact]
        public void HartMappingRoundTripsAndRejectsUnmapped()
        {
            // Each HART code must map to a flow unit and back to itself, so the two mappings stay
            // inverse for every HART value.
            foreach (HartFlowUnits hart in Enum.GetValues(typeof(HartFlowUnits)))
                Assert.Equal(hart, FlowUnitsHelper.FlowUnits2Hart(FlowUnitsHelper.Hart2FlowUnits(hart)));
            foreach (HartUnits hart in Enum.GetValues(typeof(HartUnits)))
                Assert.Equal(hart, VolumeUnitsHelper.Units2Hart(VolumeUnitsHelper.Hart2Units(hart)));
            // Fluid ounces per minute and pounds have no HART code.
            Assert.Throws<NotImplementedException>(() => FlowUnitsHelper.FlowUnits2Hart(FlowUnits.FLOZ_MIN));
            Assert.Throws<NotImplementedException>(() => VolumeUnitsHelper.Units2Hart(VolumeUnits.Pounds));
        }

        [Fact]
        public void DensityAndVelocity()
        {
            // Tanaka's formula gives about 998.2 kg/m3 at 20 °C, and its maximum of about 999.972
            // near 3.98 °C.
            Assert.Equal(998.2, FlowUnitsHelper.GetWaterDensityTanaka(20), 1);
            Assert.Equal(999.972, FlowUnitsHelper.GetWaterDensityTanaka(3.983035), 6);
            Assert.True(FlowUnitsHelper.GetWaterDensityTanakaSMOW(20) > FlowUnitsHelper.GetWaterDensityTanaka(20));
            Assert.Equal(1.6714e-4, FlowUnitsHelper.WeightTimeTemp2FlowM3s(60, 10, 20), 8);
            // 60 litres in 60 seconds is 1 l/s, or 0.001 m3/s.
            Assert.Equal(0.001, FlowUnitsHelper.LitresTime2FlowM3s(60, 60), 12);
            // A 0.05 m bore has an area of π·0.025² ≈ 0.001963 m2, so 0.001 m3/s gives about 0.509
            // m/s; 60 l/min through 50 mm is the same flow.
            Assert.Equal(0.509, FlowUnitsHelper.FlowRateM3sToVelocityMs(0.001, 0.05), 3);
            Assert.Equal(0.509, FlowUnitsHelper.FlowRateToFlowVelocityMs(60, 50, FlowUnits.L_MIN), 3);
            Assert.Equal(0.001, FlowUnitsHelper.FlowVelocityMsToRateM3s(FlowUnitsHelper.FlowRateM3sToVelocityMs(0.001, 0.05), 0.05), 12);
        }

        [Fact]
        public void DiameterNames()
        {
            Assert.Equal("DN50mm - 2inch", DiameterTool.GetDescriptionByDN("DN50"));
            Assert.Equal("DN500mm - 20inch", DiameterTool.GetDescriptionByDN("DN500"));
            // An unlisted DN51 falls back to Other.
            Assert.Equal("Other", DiameterTool.GetDescriptionByDN("DN51"));
        }

        [Fact]
        public void UnitNamesThroughLanguage()
        {
            var language = TestData.UseLanguage("en");
            // With a language the helper returns the localized name, and with null it falls back
            // to the enum name.
            Assert.Equal("l/min", FlowUnitsHelper.ToString(FlowUnits.L_MIN, language));
            Assert.Equal("L_MIN", FlowUnitsHelper.ToString(FlowUnits.L_MIN, null));
            Assert.Equal("US gallons", VolumeUnitsHelper.ToString(VolumeUnits.Us_Gallons, language));
            // No unit may lack a sheet entry, which would show up as the LngErr marker.
            foreach (FlowUnits unit in Enum.GetValues(typeof(FlowUnits)))
                Assert.DoesNotContain("LngErr", FlowUnitsHelper.ToString(unit, language));
            foreach (VolumeUnits unit in Enum.GetValues(typeof(VolumeUnits)))
                Assert.DoesNotContain("LngErr", VolumeUnitsHelper.ToString(unit, language));
        }
    }
}
