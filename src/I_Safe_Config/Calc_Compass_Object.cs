/*
 * Estimates per-axis magnetometer calibration from a stream of samples.
 * iNEMO_MagSensorCalibrationInit resets the running extremes. Each later
 * iNEMO_MagSensorCalibrationRun call widens each axis's min and max, recomputes gain and offset
 * from them, records which of six axis directions have been seen, and returns a coverage figure.
 */
using System;
using Serial_Communication;

namespace I_Safe_Config
{
    class Calc_Compass_Object
    {
        public float[] s_fMagMin;
        public float[] s_fMagMax;
        public float[] s_pfGain;
        public float[] s_pfOffset;
        public byte s_cExtrReachMask;

        public Calc_Compass_Object()
        {
            s_fMagMin = new float[3] { 0,0,0};
            s_fMagMax = new float[3] { 0, 0, 0 };
            s_pfGain = new float[3] { 0, 0, 0 }; 
            s_pfOffset = new float[3] { 0, 0, 0 };
            s_cExtrReachMask = 0;
        }

        public void iNEMO_MagSensorCalibrationInit()
        {
            byte i;
            for (i = 0; i < 3; i++)
            {
                // Starting min far above and max far below any sample makes the first Run sample
                // set both extremes; the constructor's zeros would instead keep 0 inside every
                // range.
                s_fMagMin[i] = 1e6f;
                s_fMagMax[i] = -s_fMagMin[i];
            }
            s_cExtrReachMask = 0;
        }

        public byte iNEMO_MagSensorCalibrationRun(float[] pfMagXYZ)
        {
            byte i, j;
            float f;
            byte cPercentErrorMask = 0;

            // # Update Min-Max
            for (i = 0; i < 3; i++)
            {
                f = pfMagXYZ[i];
                if (f < s_fMagMin[i]) s_fMagMin[i] = f;
                f = pfMagXYZ[i];
                if (f > s_fMagMax[i]) s_fMagMax[i] = f;
            }

            // # Update Gains & Offsets
            for (i = 0; i < 3; i++)
            {
                // Gain is half the observed span and offset is its midpoint; e.g. min -200 and max
                // 300 give gain 250 and offset 50.
                s_pfGain[i] = 0.5f * (s_fMagMax[i] - s_fMagMin[i]);
                s_pfOffset[i] = 0.5f * (s_fMagMax[i] + s_fMagMin[i]);
            }

            //For each axis ...
            for (i = 0; i < 3; i++)
            {
                // next and prev are the two other axes, e.g. i = 2 gives 0 and 1. A direction
                // counts only when both of them are below 110 in magnitude. Bits 0 to 2 mark the
                // positive side of each axis and bits 3 to 5 the negative side, and a reading of
                // exactly zero counts as negative.
                byte next = (byte)((i + 1) % 3), prev = (byte)((i + 2) % 3);
                //Extremes - Bit's Set on Direction Occurrence
                if (Math.Abs(pfMagXYZ[prev]) < 110.0f)
                    if (Math.Abs(pfMagXYZ[next]) < 110.0f)
                    {
                        if (pfMagXYZ[i] > 0.0f) s_cExtrReachMask |= (byte)(1 << i);     //+i
                        else                    s_cExtrReachMask |= (byte)(1 << (i + 3)); //-i
                    }
            }

            //## Coverage
            for (j = 0; j < 6; j++)
                cPercentErrorMask += (byte)((s_cExtrReachMask >> j) & 0x01);

            // The count of reached directions (0 to 6) is scaled so that 6 gives 255; partial
            // counts truncate, e.g. 3 gives 127.5, which is cast to 127.
            return (byte)(cPercentErrorMask * 42.5);
        }

    }
}
