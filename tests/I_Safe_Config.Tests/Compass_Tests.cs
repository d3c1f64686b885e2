/*
 * Feeds the magnetometer calibration six readings, each reaching a new extreme on one axis. It
 * then checks the reached-extremes mask, the per-axis minimum and maximum, and the gain and offset
 * derived from them. A second init shows that the state is reset.
 */
using System.Linq;
using Xunit;

namespace I_Safe_Config.Tests
{
    public class Compass_Tests
    {
        [Fact]
        public void Calibration_Tracks_Extremes_Gain_And_Offset()
        {
            // +X, -X, +Y, -Y, +Z, -Z in turn, each with the other two axes under 110.
            float[][] Points =
            {
                new float[] { 300, 0, 0 },
                new float[] { -200, 50, 0 },
                new float[] { 0, 400, -10 },
                new float[] { 10, -150, 0 },
                new float[] { 0, 0, 250 },
                new float[] { 5, 5, -350 },
            };
            Calc_Compass_Object Compass = new Calc_Compass_Object();

            Compass.iNEMO_MagSensorCalibrationInit();

            // The expected values are 255 times the number of extremes reached so far, divided by
            // six and truncated: one extreme gives 42, three give 127 and six give 255.
            Assert.Equal(new byte[] { 42, 85, 127, 170, 212, 255 }, Points.Select(Point => Compass.iNEMO_MagSensorCalibrationRun(Point)).ToArray());
            Assert.Equal(0x3F, Compass.s_cExtrReachMask);
            Assert.Equal(new float[] { -200, -150, -350 }, Compass.s_fMagMin);
            Assert.Equal(new float[] { 300, 400, 250 }, Compass.s_fMagMax);
            // Gain is half the range and offset the midpoint: on X, (300 - -200) / 2 = 250 and
            // (300 + -200) / 2 = 50.
            Assert.Equal(new float[] { 250, 275, 300 }, Compass.s_pfGain);
            Assert.Equal(new float[] { 50, 125, -50 }, Compass.s_pfOffset);

            // A new calibration starts from the next reading alone.
            Compass.iNEMO_MagSensorCalibrationInit();
            Assert.Equal(42, Compass.iNEMO_MagSensorCalibrationRun(new float[] { 300, 0, 0 }));
            // After one reading, minimum equals maximum on every axis, so the gain is 0 and the
            // offset is the reading itself.
            Assert.Equal(new float[] { 0, 0, 0 }, Compass.s_pfGain);
            Assert.Equal(new float[] { 300, 0, 0 }, Compass.s_pfOffset);
        }
    }
}
