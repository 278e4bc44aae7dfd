/*
 * Adds a StdDev extension for int sequences: the population standard deviation, dividing by the
 * count, or 0 for fewer than two values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DigitalLightSensor
{
    static class draderexNumericExtenstions
    {
        public static double StdDev(this IEnumerable<int> values)
        {
            if (values.Count() < 2)
                return 0;

            double avg = values.Average();
            return Math.Sqrt(values.Average(v => Math.Pow(v - avg, 2)));            
        }

    }
}
