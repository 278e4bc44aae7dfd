/*
 * Extends cLTV_HAL with a minimal A/D start-up routine and a struct for sample statistics.
 */
namespace DigitalLightSensor
{
    class cLTV_APP : cLTV_HAL
    {
        private cUtilities mUtil;

        public cLTV_APP()
        {
            mUtil = new cUtilities();
        }

		/// <summary>
		/// Stops the A/D before changing resolution, timing and the 1000 us sample rate.
		/// </summary>
		public void Init_Sensor_Min()
        {
            Stop_AtoD();
            Set_AtoD_Resolution(8);
            Set_AtoD_SAMC(1);
            Set_AtoD_ADCS(0);
            Set_AtoD_SampleRate_us(1000);
        }

        public struct LTVSampleData
        {
            public int Count;
            public double Average;
            public double StdDev;
            public double Min;
            public double Max;
            public double[] Data;
        }
    }
}
