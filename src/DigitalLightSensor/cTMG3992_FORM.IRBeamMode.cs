/*
 * Switches the form into IRBeam mode. The register shadows are swapped first, while mSysMode still
 * names the old mode, so the old mode's registers are saved before the IRBeam ones are written.
 * The gesture function group is then disabled. The tab controls are rebuilt: gesture, test, adapt
 * and Remote pages are removed and IRBeam pages added, each step guarded by Contains so repeated
 * calls leave a single copy of each page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    partial class cTMG3992_FORM
    {
        #region IRBeam Functions

        private void Select_IRBeam_Mode()
        {
            Swap_Shadow_Registers(SysMode.IRBEAM);

            gbFuncGesture.Enabled = false;

            // Input Tabs
            if (tcInput.TabPages.Contains(tabInputTest)) tcInput.TabPages.Remove(tabInputTest);
            if (tcInputReg.TabPages.Contains(tabInputRegGesture)) tcInputReg.TabPages.Remove(tabInputRegGesture);
            if (tcInput.TabPages.Contains(tabInputAdapt)) tcInput.TabPages.Remove(tabInputAdapt);
            if (tcInput.TabPages.Contains(tabInputGesture)) tcInput.TabPages.Remove(tabInputGesture);

            // Added pages go to the end of the tab list, so their order follows the order of these
            // calls.
            if (!tcInput.TabPages.Contains(tabIrbeamPattern)) tcInput.TabPages.Add(tabIrbeamPattern);
            if (!tcInput.TabPages.Contains(tabIrbeamSettings)) tcInput.TabPages.Add(tabIrbeamSettings);

            if (tcInput.TabPages.Contains(tabRemote)) tcInput.TabPages.Remove(tabRemote);

            if (tcInputReg.TabPages.Contains(tabInputRegRemote)) tcInputReg.TabPages.Remove(tabInputRegRemote);
            if (!tcInputReg.TabPages.Contains(tabInputRegIRBeam)) tcInputReg.TabPages.Add(tabInputRegIRBeam);

            // Output Tabs
            if (tcOutput.TabPages.Contains(tabOutputFIFO)) tcOutput.TabPages.Remove(tabOutputFIFO);
            if (tcOutput.TabPages.Contains(tabOutputGesture)) tcOutput.TabPages.Remove(tabOutputGesture);
            if (tcOutput.TabPages.Contains(tabOutputGPlotNSEW)) tcOutput.TabPages.Remove(tabOutputGPlotNSEW);
            if (tcOutput.TabPages.Contains(tabOutputRemote)) tcOutput.TabPages.Remove(tabOutputRemote);

            if (tcOutput.TabPages.Contains(tabOutputFunc)) tcOutput.TabPages.Remove(tabOutputFunc);
            if (tcOutput.TabPages.Contains(tabOutputPlotColor)) tcOutput.TabPages.Remove(tabOutputPlotColor);
            if (!tcOutput.TabPages.Contains(tabOutputIRBEAM)) tcOutput.TabPages.Add(tabOutputIRBEAM);

            // Runs after Swap_Shadow_Registers has written the IRBeam shadow values to the chip.
            mTMG3992_Sensor.HAL_Dev_InitialIzeReservedBitsForIRBeam(ref Chip.Device);

        }
        #endregion
    }
}
