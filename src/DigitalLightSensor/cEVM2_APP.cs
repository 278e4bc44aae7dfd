/*
 * Thin application class over the inherited I2C bridge that exposes its LED control.
 */
using System.Windows.Forms;

namespace DigitalLightSensor {
  public class cEVM2_APP : cMB2_API_I2C {
    private cUtilities m_Util;

    public cEVM2_APP() {
      m_Util = new cUtilities();
    }

    public void LedState(bool state) {
      this.SetLEDState(state);
    }
  }
}
