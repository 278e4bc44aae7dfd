/*
 * Immutable pair of doubles, fixed by the constructor and read through First and Second, with no
 * setters.
 */
namespace  DigitalLightSensor
{

    public class Pair
    {
        private double _first;
        private double _second;

        public Pair(double e1, double e2)
        {
            this._first = e1;
            this._second = e2;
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
    }
}
