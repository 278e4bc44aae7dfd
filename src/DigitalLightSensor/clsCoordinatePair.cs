/*
 * Mutable holder for two integer points, X1,Y1 and X2,Y2, each stored and returned unchanged
 * through plain get and set, with no validation or ordering between the two points.
 */
namespace  DigitalLightSensor
{

    public class clsCoordinatePair
    {
        private int m_X1;
        private int m_X2;
        private int m_Y1;
        private int m_Y2;

        public int X1
        {
            get
            {
                return this.m_X1;
            }
            set
            {
                this.m_X1 = value;
            }
        }

        public int X2
        {
            get
            {
                return this.m_X2;
            }
            set
            {
                this.m_X2 = value;
            }
        }

        public int Y1
        {
            get
            {
                return this.m_Y1;
            }
            set
            {
                this.m_Y1 = value;
            }
        }

        public int Y2
        {
            get
            {
                return this.m_Y2;
            }
            set
            {
                this.m_Y2 = value;
            }
        }
    }
}
