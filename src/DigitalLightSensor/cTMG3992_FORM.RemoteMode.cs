/*
 * Switches the form into Remote mode in the same way as Select_IRBeam_Mode. The shadow swap runs
 * first so the outgoing mode's registers are saved, and the gesture group is disabled. Tab pages
 * are removed or added behind Contains checks, so repeated calls leave a single copy. The IRBeam
 * pattern and settings input tabs stay shown, while the register and output tabs switch to their
 * Remote versions, and no reserved-bit setup follows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    partial class cTMG3992_FORM
    {
        #region Remote Functions

        private void Select_Remote_Mode()
        {
            Swap_Shadow_Registers(SysMode.REMOTE);

            gbFuncGesture.Enabled = false;

            // Input Tabs
            if (tcInput.TabPages.Contains(tabInputTest)) tcInput.TabPages.Remove(tabInputTest);
            if (tcInputReg.TabPages.Contains(tabInputRegGesture)) tcInputReg.TabPages.Remove(tabInputRegGesture);
            if (tcInput.TabPages.Contains(tabInputAdapt)) tcInput.TabPages.Remove(tabInputAdapt);
            if (tcInput.TabPages.Contains(tabInputGesture)) tcInput.TabPages.Remove(tabInputGesture);

            if (!tcInput.TabPages.Contains(tabIrbeamPattern)) tcInput.TabPages.Add(tabIrbeamPattern);
            if (!tcInput.TabPages.Contains(tabIrbeamSettings)) tcInput.TabPages.Add(tabIrbeamSettings);

            // Only one mode-specific register tab is shown at a time: the IRBeam tab is removed
            // before the Remote tab is added.
            if (tcInputReg.TabPages.Contains(tabInputRegIRBeam)) tcInputReg.TabPages.Remove(tabInputRegIRBeam);
            if (!tcInputReg.TabPages.Contains(tabInputRegRemote)) tcInputReg.TabPages.Add(tabInputRegRemote);

            // Output Tabs
            if (tcOutput.TabPages.Contains(tabOutputFIFO)) tcOutput.TabPages.Remove(tabOutputFIFO);
            if (tcOutput.TabPages.Contains(tabOutputGesture)) tcOutput.TabPages.Remove(tabOutputGesture);
            if (tcOutput.TabPages.Contains(tabOutputGPlotNSEW)) tcOutput.TabPages.Remove(tabOutputGPlotNSEW);

            if (tcOutput.TabPages.Contains(tabOutputFunc)) tcOutput.TabPages.Remove(tabOutputFunc);
            if (tcOutput.TabPages.Contains(tabOutputPlotColor)) tcOutput.TabPages.Remove(tabOutputPlotColor);
            if (tcOutput.TabPages.Contains(tabOutputIRBEAM)) tcOutput.TabPages.Remove(tabOutputIRBEAM);
            if (!tcOutput.TabPages.Contains(tabOutputRemote)) tcOutput.TabPages.Add(tabOutputRemote);

        }
        #endregion
    }
}
