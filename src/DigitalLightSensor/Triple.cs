/*
 * Immutable holder of three doubles, set once by the constructor and exposed read-only as First,
 * Second and Third, without validation or setters.
 */
namespace  DigitalLightSensor
{

    public class Triple
    {
        private double _first;
        private double _second;
        private double _third;

        public Triple(double e1, double e2, double e3)
        {
            this._first = e1;
            this._second = e2;
            this._third = e3;
        }

        public double First
        {
            get
            {
                return this._first;
            }
        }

        public double Second
        {
            get
            {
                return this._second;
            }
        }

        public double Third
        {
            get
            {
                return this._third;
            }
        }
    }
}
