/*
 * Tailors the sensor form to the active device and keeps its register controls, plot and log in
 * step with the shared Chip state. Do_Parts and Do_Parts_SetLuxEq pick which controls to remove
 * and which calibration values to load, based on the device flags held by mTCS3790_Sensor.
 * Init_Registers pushes control values into the device, while Update_Registers and
 * Update_Functional read device values back into the controls. Do_Log passes Chip and m_Log_Index
 * to the sensor's Log_Data and then advances the index; Do_Plot draws the entry just before that
 * index into the off-screen bitmap that Init_Plot builds. Each control event handler writes its
 * change straight through mTCS3790_Sensor, and some also restart the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Linq;
using Microsoft.Win32.SafeHandles;

using LabJack.LabJackUD;
using System.Timers;
using System.Drawing.Drawing2D;


namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing
    {
     //----------------------------------------------------------------------------------
        //  FINAL FORM CUSTOMIZATIONS
        //----------------------------------------------------------------------------------
        private void Do_Parts ()
        {

            // Demo-only controls are disposed, which also removes them from the form, unless debug
            // messages are enabled.
            if (!mDemo_Flags.Debug_Msg_Enabled)
            {
                bLuxCoefLoad.Dispose();
                bLuxCoefSave.Dispose();
                tabOutputDemo.Dispose();
            }

            // These three device families lose the interrupt group and PTIME box and get the
            // 255-step prox layout. Every other device instead loses the script tabs and gets the
            // standard prox setup.
            if ( mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400 )
            {
                gInterrupt.Dispose();
                change_form_Prox255();

                // The lux-matrix tab and groupBox2 stay only when test tabs are enabled.
                if (!mDemo_Flags.Test_Tabs_Enabled)
                {
                    tabInputLuxMatrix.Dispose();
                    groupBox2.Dispose();
                }

                gbPTIME.Dispose();

                // The revision is read from the device and stored in Chip.Device.Rev.
                // Do_Register_Display_All later shows it for TCS3790. A revision of 64 also strips
                // every prox control.
                Chip.Device.Rev = mTCS3790_Sensor.HAL_Dev_Get_Revision(ref Chip.Device);
                if (Chip.Device.Rev == 64)
                {
                    Dispose_Prox();
                }
            }
            else
            {
                tabOutputScript.Dispose();
                tabInputScript.Dispose();
                l_tRegIStatus.Dispose();
                setup_form_Prox();
            }

            // When the app setup reports no proximity function, every prox-related tab, group,
            // button and label is disposed. The clear-both-interrupts button is hidden rather than
            // disposed, so it stays on the form.
            if (!Chip.APP_Setup.Dev_Prox)
            {
                gFunctProxSensor.Dispose();
                nRegPEN.Dispose();
                nRegPIEN.Dispose();
                chRegPBEN.Dispose();
                nRegSAI.Dispose();
                groupBox2.Dispose();
                tabInputsRegisterProximity.Dispose();
                tabInputsRegisterProxInt.Dispose();
                tabInputsRegisterIRBeam.Dispose();
                tProx_Valid.Dispose();
                gRegOutProx.Dispose();
                bIIClear.Dispose();
                bPIClear.Dispose();
                bRegCtlClearProxInt.Dispose();
                tPINT.Dispose();
                bRegCtlClearBothInt.Visible = false;
                gOutFunctProx.Dispose();
                tabOutputHisto.Dispose();
                cbProxScale.Dispose();
                l_tProx_Int_Count.Dispose();
                tProx_Int_Count.Dispose();
                tProx_Detect_Release.Dispose();
                l_tProx_Saturate_Count.Dispose();
                tProx_Saturate_Count.Dispose();
                tProx_Saturate.Dispose();
                label3.Dispose();
                lDemoProx.Dispose();
                label5.Dispose();
                pbProxAvg.Dispose();
                labDetect.Dispose();
                panDetect.Dispose();
                tabOutputScript.Dispose();
                tabInputScript.Dispose();
            }

            // The light-type output tab is kept only for TCS3771 and TCS3471.
            if (!( mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3471   )  )
            {
                tabOutputLightType.Dispose() ;
            }

            if ( mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3471 ||
                    mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771 )
            {
                gbColorLux.Dispose();
                tabInputLuxMatrix.Dispose();
            }

            // The device-specific blocks from here on set the window title. When more than one
            // flag is set, the last matching block wins, and that title later picks the splash
            // text.
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3471 )
            {
                Dispose_Prox(); 
                this.Text = "TCS3471";
            }


            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3472)
            {
                Dispose_Prox();
                this.Text = "TCS3472";
            }

            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771 )
            {
                pRegProxGain.Dispose();
                this.Text = "TCS3771";
            }

            if ( mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3772)
            {
                Dispose_Diodes();
                this.Text = "TCS3772";
            }

            // The Nano input tab is disposed for every device except the TCS3771t test part.
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771t)
            {
                this.Text = "TCS3771Test";
                gbColorLux.Dispose();
            }
            else
                tabInputNano.Dispose();

            // Queries the device list at port 1, address 0 for the name. Only an exact "CT705"
            // match renames the active device and drops its color-lux box and lux-matrix tab.
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.Check_PartName)
            {
                String NameRev = "";
                byte MB2_Port = 1;
                byte MB2_Address = 0;
                bool Found = mTCS3790_Sensor.Read_Device_LinkedList(ref MB2_Port, ref MB2_Address, ref NameRev);

                if (NameRev == "CT705")
                {
                    mTCS3790_Sensor.MB2_API.Active_Device.PartName = "CT705";
                    this.Text = "CT705";
                    gbColorLux.Dispose();
                    tabInputLuxMatrix.Dispose();
                }
            }

            // TMD3782 has a single on/off PDIODE bit. Value is set to 0 before Maximum is lowered
            // to 1, so the control never holds a value above its new maximum. The functional combo
            // is rebuilt as Off/On and starts on On. All other devices lose the
            // new-lux-coefficient load and save buttons.
            if ( mTCS3790_Sensor.MB2_API.Active_Device.Flags.TMD3782 )
            {
                this.Text = "TMD3782";
                labRegPDIODE.Text = "PDIODE (5)";
                nRegPDIODE.Value = 0;
                nRegPDIODE.Maximum = 1;
                tRegPDIODE.Text = "On";
                nFcnProxDiode.Items.Clear();
                nFcnProxDiode.Items.Add("Off");
                nFcnProxDiode.Items.Add("On");
                nFcnProxDiode.SelectedIndex = 1;
            }
            else
            {
                bLoadNewLuxCoef.Dispose() ;
                bSaveNewLuxCoef.Dispose() ;
            }

            // The splash and header labels copy the final title, and the splash description is
            // chosen from that title. An unmatched title, for example "TCS3471", gets an empty
            // description.
            this.lSplashDevName.Text = this.Text;
            this.lDevName.Text = this.Text;
            if (this.lSplashDevName.Text == "TMD3782")
            {
                this.lSplashDescription.Text = "Color Sensor and Proximity\n" +
                            "Detection Module" ;
            }
            else if (this.lSplashDevName.Text == "TCS3772")
            {
                this.lSplashDescription.Text = "Color Sensor and\n" +
                             "Proximity Detection";
            }
            else if (this.lSplashDevName.Text == "TCS3990")
            {
                this.lSplashDescription.Text = "Color, Proximity Detection \n" +
                            "and IR Beam";
            }
            else if (this.lSplashDevName.Text == "TMD3990")
            {
                this.lSplashDescription.Text = "Color, Proximity Detection, \n" +
                                            "IR LED and IR Beam";
            }
            else if (this.lSplashDevName.Text == "TCS3490")
            {
                this.lSplashDescription.Text = "Color Sensor" ;
            }
            else
                this.lSplashDescription.Text = "" ;     
                
        }

        /// <summary>
        /// Loads the lux equation for the active device into Chip. Each branch loads a nine-value
        /// calibration array, a DGF value and five color-temperature coefficients. The values are
        /// passed as scaled integers as they stand. Devices with none of these flags keep whatever
        /// Chip already holds.
        /// </summary>
        private void Do_Parts_SetLuxEq()
        {
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3471 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3472 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3772     )
            {
                mTCS3790_Sensor.API_APP_Set_CalArray ( ref Chip,  800, -100, 0, 136,  1000, -444, -100, -300, 1200 ) ;
                mTCS3790_Sensor.API_APP_Set_DGF ( ref Chip, 310 ) ;
                mTCS3790_Sensor.API_APP_Set_CT_Coef (  ref Chip, 3810, 1391, 2000, 3810, 1391 ) ;
            }
            
            if ( mTCS3790_Sensor.MB2_API.Active_Device.Flags.TMD3782 )
            {
                mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, 700, 100, 0, 150, 1000, -330, -100, -250, 1400);
                mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, 300);
                mTCS3790_Sensor.API_APP_Set_CT_Coef(ref Chip, 5250, 1300, 2000, 5250, 1300);
                mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, 900, 0, 0, 150, 1000, -330, -300, -200, 1350);
                mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, 348);
                mTCS3790_Sensor.API_APP_Set_CT_Coef(ref Chip, 5230, 1320, 2000, 5230, 1320);
            }

            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790)
            {
                // For TCS3790, mModule selects between two coefficient sets: module or bare chip.
                if ( mModule )
                {
                    mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, 1000, 0, 0, 166, 1000, -345, 0, 0, 1000);
                    mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, 215);
                    mTCS3790_Sensor.API_APP_Set_CT_Coef(ref Chip, 4073, 1566, 2000, 4073, 1566);
                }
                else
                {
                    mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, 1000, 0, 0, 128, 1000, -387, 0, 0, 1000);
                    mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, 355);
                    mTCS3790_Sensor.API_APP_Set_CT_Coef(ref Chip, 4307, 1314, 2000, 4307, 1314);
                }
            }
            // TCS3490 and TCS3400 load identical coefficients.
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490)
            {
                mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, 1000, 0, 0, 90, 1000, -460, 0, 0, 1000);
                mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, 446);
                mTCS3790_Sensor.API_APP_Set_CT_Coef(ref Chip, 4128, 1448, 2000, 4128, 1448);
            }

            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400)
            {
                mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, 1000, 0, 0, 90, 1000, -460, 0, 0, 1000);
                mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, 446);
                mTCS3790_Sensor.API_APP_Set_CT_Coef(ref Chip, 4128, 1448, 2000, 4128, 1448);
            }

        }

        /// <summary>
        /// Removes the prox diode selector and the prox diode and gain register panels, for parts
        /// without them.
        /// </summary>
        private void Dispose_Diodes()
        {
            nFcnProxDiode.Dispose();
            pRegProxDiode.Dispose();
            pRegProxGain.Dispose();
        }

        /// <summary>
        /// Removes the proximity register tabs, the histogram tab, the prox enable and interrupt
        /// controls, and the prox output groups. Do_Parts calls this for TCS3471, TCS3472 and for
        /// revision 64 of the 3790/3490/3400 family.
        /// </summary>
        private void Dispose_Prox()
        {
            tabInputsRegisterProximity.Dispose();
            tabInputsRegisterProxInt.Dispose();
            tabOutputHisto.Dispose();
            nRegPIEN.Dispose();
            nRegPEN.Dispose();
            tProx_Valid.Dispose();
            bRegCtlClearBothInt.Dispose();
            bRegCtlClearProxInt.Dispose();
            tPINT.Dispose();
            gRegOutProx.Dispose() ;
            gFunctProxSensor.Dispose() ;
            gOutFunctProx.Dispose();
            cbProxScale.Dispose();
        }


        /// <summary>
        /// Must run before Do_Plot, which uses m_Scope, the waves, m_Plot_Width and m_PlotScreen
        /// created here. The off-screen bitmap matches the plot tab's size.
        /// </summary>
        private void Init_Plot()
        {
            tabOutputPlot.Create_Handles();
            m_PlotScreen = this.tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new Bitmap(tabOutputPlot.Width, tabOutputPlot.Height);

            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);
            // The drawable width is the bitmap width minus the scope's left and right margins; for
            // example, 600 − 40 − 20 gives 560 points per sweep. The Y range is fixed at 0..1024,
            // so raw counts must be brought into that range by the scale factors.
            m_Plot_Width = m_OffScreenPlotBM.Width - m_Scope.SHRINKL - m_Scope.SHRINKR;
            m_Scope.Set_Scale(0, m_Plot_Width, 0, 1024);

            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Red_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Green_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Blue_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Prox_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxStdev_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            // The lux wave exists only when m_Lux_Flag is set. Do_Plot checks the same flag before
            // writing to it, so the flag must not change between the two calls.
            if (m_Lux_Flag)
                m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            // Recomputes the clear, RGB and prox scale factors that Do_Plot multiplies each sample
            // by.
            Check_Clear_Scale();
            Check_RGB_Scale();
            Check_Prox_Scale();
        }

        public void  Do_HSV()
        {

        }

        /// <summary>
        /// Plots the most recently logged sample. Nothing is drawn while logging is off or before
        /// two samples exist.
        /// </summary>
        public void Do_Plot()
        {
            if (!m_Log_Enable)
                return;
            if (m_Log_Index < 2)
                return;

            // The X position wraps around the plot width, so the trace overwrites old points like
            // a scope sweep. With a width of 560 and m_Log_Index 563, X is 3, and log entry 562
            // replaces the point in column 3.
            int X = m_Log_Index % m_Plot_Width;
            double Y;

            // Reads entry m_Log_Index − 1, which Do_Log filled just before advancing the index.
            Y = (double)mTCS3790_Sensor.m_LogArr[m_Log_Index - 1].Chip.Device.Clear;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, X, Y * m_Plot_Clear_Scale);
            
            Y = (double)mTCS3790_Sensor.m_LogArr[m_Log_Index - 1].Chip.Device.Color.Red;
            m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, X, Y * m_Plot_RGB_Scale);

            Y = (double)mTCS3790_Sensor.m_LogArr[m_Log_Index - 1].Chip.Device.Color.Green;
            m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, X, Y *m_Plot_RGB_Scale);
            
            Y = (double)mTCS3790_Sensor.m_LogArr[m_Log_Index - 1].Chip.Device.Color.Blue;
            m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, X, Y * m_Plot_RGB_Scale);

            // Prox and its standard deviation share the prox scale, so they are drawn on the same
            // vertical units.
            Y = (double)mTCS3790_Sensor.m_LogArr[m_Log_Index - 1].Chip.Device.Prox;
            m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, X, Y * m_Plot_Prox_Scale);

            Y = (double)mTCS3790_Sensor.m_LogArr[m_Log_Index - 1].ProxStdev;
            m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, X, Y * m_Plot_Prox_Scale);
        
            if ( m_Lux_Flag )
            {
                // Lux is taken from the live Chip color data rather than the log entry, and mLux
                // is divided by 1000 before scaling. For example, 250000 plots as 250 times
                // m_Plot_Lux_Scale.
                Y = ((double)Chip.APP_Color_Data.mLux) / 1000.0;
                m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, X, Y * m_Plot_Lux_Scale);
            }
            // Draws into the off-screen bitmap first, then copies the whole bitmap to the tab in
            // one DrawImage.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }
        
        /// <summary>
        /// Logs one sample while logging is enabled. Log_Data receives the current index together
        /// with the data and comment text boxes.
        /// </summary>
        public void Do_Log()
        {
            if (!m_Log_Enable)
                return;

            bool flag = mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index, nData.Text, nComments.Text, "Log");

            // A false result from Log_Data ends the run. The log is saved under "Log" plus the
            // current index, the log state is reset and the start/stop button is toggled back.
            if (!flag)
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
            }
            else
            {
                // Elapsed time is measured from the sensor's m_LogStart and shown in minutes with
                // three decimals, for example 90 s as "1.500 Minutes".
                TimeSpan T = (DateTime.Now - mTCS3790_Sensor.m_LogStart);
                nTimeSpan.Text = T.TotalMinutes.ToString("F3") + " Minutes";
                // The index advances only after a successful write, so Do_Plot always reads the
                // entry just written.
                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }

        /// <summary>
        /// Runs when the input tab changes and refreshes only the tabs that are currently visible.
        /// The register and functional tabs are reloaded from the device, and the lux-matrix tab
        /// reloads its coefficient fields.
        /// </summary>
        private void tabInputsChanged ( Object sender, EventArgs e )
        {
            if ( this.tabInputRegister.Visible )
            {
                Update_Registers();
            }
            if (this.tabInputFunctional.Visible)
                Update_Functional();
            if (this.tabALSTest.Visible)
                Update_States_Display(ref Chip);
            if (this.tabInputNano.Visible)
            {
                Sync_TestA_Data();
            }
            if (this.tabInputLuxMatrix.Visible)
            {
                UpdateInputLuxCoefs();
            }
        }
        /// <summary>
        /// Showing the register, functional or histogram output tab turns auto-gain off, so gain
        /// stays at what the controls show. The plot tab refreshes its data instead.
        /// </summary>
        private void tabOutputsChanged ( Object sender, EventArgs e )
        {
            if (this.tabOutputRegister.Visible)
            {
                Chip.APP_Color_Setup.Auto_Gain_Enable = false ;
            }
            if ( this.tabOutputFunctional.Visible )
            {
                Chip.APP_Color_Setup.Auto_Gain_Enable = false ;
            }
            if (this.tabOutputHisto.Visible)
            {
                Chip.APP_Color_Setup.Auto_Gain_Enable = false ;
            }
            if (this.tabOutputPlot.Visible)
            {
                this.Update_Plot_Data ();
            }
        }

        /// <summary>
        /// Copies the device's current register values into the register-tab controls.
        /// </summary>
        private void Update_Registers()
        {

            // The enable register is fetched first, and each checkbox then reflects one bit: bit 0
            // PON, 1 AEN, 2 PEN, 3 WEN, 4 AIEN, 5 PIEN. For example, Enable 0x0B checks PON, AEN
            // and WEN and clears the rest.
            mTCS3790_Sensor.HAL_Dev_Get_Enable(ref Chip.Device);

            nRegPON.Checked = ((Chip.Device.Enable & 1) == 1);
            nRegAEN.Checked = ((Chip.Device.Enable & 2) == 2);
            nRegPEN.Checked = ((Chip.Device.Enable & 4) == 4);
            nRegWEN.Checked = ((Chip.Device.Enable & 8) == 8);
            nRegAIEN.Checked = ((Chip.Device.Enable & 16) == 16);
            nRegPIEN.Checked = ((Chip.Device.Enable & 32) == 32);

            // Each decimal cast is assigned to a NumericUpDown, whose Value throws if the device
            // value lies outside the control's Minimum..Maximum.
            nRegWTIME.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            nRegATIME.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Color_rTime(ref Chip.Device);
            nRegPTIME.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Prox_rTime(ref Chip.Device);

            nRegAILTH.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_AILTH(ref Chip.Device);
            nRegAIHTL.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_AIHTL(ref Chip.Device);
            nRegAIHTH.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_AIHTH(ref Chip.Device);
            nRegPILTL.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_PILTL(ref Chip.Device);
            nRegPILTH.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_PILTH(ref Chip.Device);
            nRegPIHTL.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_PIHTL(ref Chip.Device);
            nRegPIHTH.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_PIHTH(ref Chip.Device);

            nRegPPERS.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_PPers(ref Chip.Device);
            nRegAPERS.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_APers(ref Chip.Device);
            nRegWLONG.Checked = mTCS3790_Sensor.Get_Wait_LongB(ref Chip);
            nRegPPULSE.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.Device);

            nRegPDRIVE.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.Device);
            nRegPDIODE.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.Device);
            nRegPGAIN.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Prox_rGain (ref Chip.Device);
            nRegAGAIN.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);
        }

        /// <summary>
        /// Fills the functional tab with times in milliseconds converted from the device's
        /// microsecond values.
        /// </summary>
        private void Update_Functional()
        {

            // This is integer division on UInt32, so fractions are dropped: 2780 µs shows as 2.
            UInt32 ALS_Time_ms = (mTCS3790_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000);
            nFcnALSTime.Text = ALS_Time_ms.ToString();
            nFcnATime.Text = ALS_Time_ms.ToString() + " ms";

            ALS_Time_ms = (mTCS3790_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000);
            nFcnWaitTime.Text = ALS_Time_ms.ToString();
            nFcnWTime.Text =  ALS_Time_ms.ToString() + " ms";

            // Prox time is the integration time plus the pulse time, shown with two decimals.
            Double Double_Time_ms = (mTCS3790_Sensor.APP_DEV_Get_Prox_Time_us(ref Chip) +
                mTCS3790_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000;
            nFcnProxTime.Text = Double_Time_ms.ToString("F2") + " ms";
            nFcnALSGain.Text = mTCS3790_Sensor.HAL_Dev_Get_Color_xGain(ref Chip.Device).ToString();
            nFcnProxDiode.Text = mTCS3790_Sensor.Get_Prox_Diode_Type(ref Chip);
            // The power selector is positioned from the device and then its change routine runs,
            // so the dependent displays match. Prox thresholds and the DGF field are refreshed
            // last.
            nFcnProxPower.SelectedIndex = (int)mTCS3790_Sensor.Get_Prox_Power_Index(ref Chip);
                ProxPower_Changed_Functional();
            Update_Prox_Thresholds();
            tFcnDGF.Text = Chip.APP_Color_Setup.DGF.ToString();
        }

        /// <summary>
        /// Pushes every register-tab control value into the device and selects the register tabs on
        /// both panels. After each time, pulse, drive, diode and gain write, the matching *_Changed
        /// routine runs so the derived displays follow the new value.
        /// </summary>
        private void Init_Registers()
        {
            Tabs.SelectedTab = tabInputRegister;
            tabOutput.SelectedTab = tabOutputRegister;

            if (mDemo_Flags.Test_Tabs_Enabled)
            {
                groupBox2.Visible = true;
            }
            else
            {
                groupBox2.Visible = false;
            }

            // The six enable bits are set from the checkboxes in register order, with power first.
            mTCS3790_Sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            mTCS3790_Sensor.Set_Color_EnableB(ref Chip, nRegAEN.Checked);
            mTCS3790_Sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            mTCS3790_Sensor.Set_Color_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
            mTCS3790_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);

            mTCS3790_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.Device, (UInt32)nRegWTIME.Value);
                WaitTime_Changed();
            mTCS3790_Sensor.HAL_Dev_Set_Color_rTime(ref Chip.Device, (UInt32)nRegATIME.Value);
                ALSTime_Changed();
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rTime(ref Chip.Device, (UInt32)nRegPTIME.Value);
                ProxTime_Changed();

            // The decimal-to-byte casts throw OverflowException if a control holds a value outside
            // 0..255, so these controls' ranges must stay within a byte.
            mTCS3790_Sensor.HAL_Dev_Set_AILTL(ref Chip.Device, (byte)nRegAILTL.Value);
            mTCS3790_Sensor.HAL_Dev_Set_AILTH(ref Chip.Device, (byte)nRegAILTH.Value);
            mTCS3790_Sensor.HAL_Dev_Set_AIHTL(ref Chip.Device, (byte)nRegAIHTL.Value);
            mTCS3790_Sensor.HAL_Dev_Set_AIHTH(ref Chip.Device, (byte)nRegAIHTH.Value);
                nRegAIT_TextChanged();

            mTCS3790_Sensor.HAL_Dev_Set_PILTL(ref Chip.Device, (byte)nRegPILTL.Value);
            mTCS3790_Sensor.HAL_Dev_Set_PILTH(ref Chip.Device, (byte)nRegPILTH.Value);
            mTCS3790_Sensor.HAL_Dev_Set_PIHTL(ref Chip.Device, (byte)nRegPIHTL.Value);
            mTCS3790_Sensor.HAL_Dev_Set_PIHTH(ref Chip.Device, (byte)nRegPIHTH.Value);

            mTCS3790_Sensor.HAL_Dev_Set_PPers(ref Chip.Device, (byte)nRegPPERS.Value);
            mTCS3790_Sensor.HAL_Dev_Set_APers(ref Chip.Device, (byte)nRegAPERS.Value);
            mTCS3790_Sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
            mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)nRegPPULSE.Value);
                ProxPulse_Changed();

            mTCS3790_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.Device, (byte)nRegPDRIVE.Value);
                ProxDrive_Changed();
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, (byte)nRegPDIODE.Value);
                ProxDiode_Changed();
            mTCS3790_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, (byte)nRegAGAIN.Value);
                Reg_ALSGain_Changed();
            // Auto-gain is switched off last, so it cannot override the gain just written from
            // nRegAGAIN.
            Chip.APP_Color_Setup.Auto_Gain_Enable = false;
        }

        /// <summary>
        /// Renders the latest Chip readings on the register tab, each as decimal plus hex high and
        /// low bytes. For example, Clear 0x1234 shows "x12" and "x34".
        /// </summary>
        private void Do_Register_Display_All()
        {
            nRegCDATA.Text = Chip.Device.Clear.ToString ();
            tRegCDATAH.Text = "x" + (Chip.Device.Clear >> 8).ToString("x");
            tRegCDATAL.Text = "x" + (Chip.Device.Clear & 0x0ff).ToString("x");

            nRegRDATA.Text = Chip.Device.Color.Red.ToString ();
            tRegRDATAH.Text = "x" + (Chip.Device.Color.Red >> 8).ToString("x");
            tRegRDATAL.Text = "x" + (Chip.Device.Color.Red & 0x0ff).ToString("x");

            nRegGDATA.Text = Chip.Device.Color.Green.ToString ();
            tRegGDATAH.Text = "x" + (Chip.Device.Color.Green >> 8).ToString("x");
            tRegGDATAL.Text = "x" + (Chip.Device.Color.Green & 0x0ff).ToString("x");

            nRegBDATA.Text = Chip.Device.Color.Blue.ToString ();
            tRegBDATAH.Text = "x" + (Chip.Device.Color.Blue >> 8).ToString("x");
            tRegBDATAL.Text = "x" + (Chip.Device.Color.Blue & 0x0ff).ToString("x");

            nRegPDATA.Text = Chip.Device.Prox.ToString ();
            tRegPDATAH.Text = "x" + (Chip.Device.Prox >> 8).ToString("x");
            tRegPDATA.Text = "x" + (Chip.Device.Prox & 0xff).ToString("x");

            tRegID.Text = "x" + Chip.Device.ID.ToString("x");

            // For TCS3790 only, the interrupt status is shown and the revision is prefixed to the
            // ID, giving text such as "x40 x90".
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790)
            {
                tRegIStatus.Text = "x" + Chip.Device.ISTATUS.ToString("x");
                tRegID.Text = "x" + Chip.Device.Rev.ToString("x") + " " + tRegID.Text;
            }

            tAIHT.Text = Chip.Device.AIHT.ToString();
            tAILT.Text = Chip.Device.AILT.ToString();
            tPIHT.Text = Chip.Device.PIHT.ToString();
            tPILT.Text = Chip.Device.PILT.ToString();

            // Status bits decoded here: 0x01 ALS valid, 0x02 prox valid, 0x10 ALS interrupt, 0x20
            // prox interrupt. For example, 0x13 reads ALS OK, Prox OK, AINT True, PINT False.
            tRegStatus.Text = "x" + Chip.Device.Status.ToString("x");
            if ((Chip.Device.Status & 0x1) == 0x00) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if ((Chip.Device.Status & 0x2) == 0x00) tProx_Valid.Text = "Prox Not OK"; else tProx_Valid.Text = "Prox OK";
            if ((Chip.Device.Status & 0x10) == 0x00) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
            if ((Chip.Device.Status & 0x20) == 0x00) tPINT.Text = "PINT False"; else tPINT.Text = "PINT True";

        }

        /// <summary>
        /// Power, ALS, prox and wait enable changes restart the timer, because they alter the
        /// measurement cycle. The interrupt-enable handlers below do not.
        /// </summary>
        private void nPON_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.Set_Power_OnB(ref Chip, this.nRegPON.Checked);
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.Set_Color_EnableB(ref Chip, this.nRegAEN.Checked);
            Reset_Timer();
        }

        private void nPEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.Set_Prox_EnableB(ref Chip, this.nRegPEN.Checked);
            Reset_Timer();
        }

        private void nWEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, this.nRegWEN.Checked);
            Reset_Timer();
        }

        private void nAIEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.Set_Color_Interrupt_EnableB(ref Chip, this.nRegAIEN.Checked);
        }

        private void nPIEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, this.nRegPIEN.Checked);
        }

        private void nRegSAI_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_SAI_EnableB(ref Chip, this.nRegSAI.Checked);
        }

        /// <summary>
        /// This handler reads chRegPBEN, not nRegIRBEN, to set the IR beam enable.
        /// </summary>
        private void nRegIRBEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_IRB_EnableB(ref Chip, this.chRegPBEN.Checked);
        }

        /// <summary>
        /// Index 0 clears all six enable bits and their checkboxes. Any other index sets only
        /// power, ALS, prox and wait, and leaves both interrupt enables as they were. Setting
        /// Checked raises that checkbox's CheckedChanged when the value differs.
        /// </summary>
        private void nEnable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (nRegEnable.SelectedIndex == 0)
            {
                mTCS3790_Sensor.Set_Power_OnB(ref Chip, false);
                nRegPON.Checked = false;
                mTCS3790_Sensor.Set_Color_EnableB(ref Chip, false);
                nRegAEN.Checked = false;
                mTCS3790_Sensor.Set_Prox_EnableB(ref Chip, false);
                nRegPEN.Checked = false;
                mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, false);
                nRegWEN.Checked = false;
                mTCS3790_Sensor.Set_Color_Interrupt_EnableB(ref Chip, false);
                nRegAIEN.Checked = false;
                mTCS3790_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, false);
                nRegPIEN.Checked = false;
            }
            else
            {
                mTCS3790_Sensor.Set_Power_OnB(ref Chip, true);
                nRegPON.Checked = true;
                mTCS3790_Sensor.Set_Color_EnableB(ref Chip, true);
                nRegAEN.Checked = true;
                mTCS3790_Sensor.Set_Prox_EnableB(ref Chip, true);
                nRegPEN.Checked = true;
                mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, true);
                nRegWEN.Checked = true;
            }

        }

        /// <summary>
        /// These option checkboxes each write one device bit through the matching sensor setter,
        /// with no other display update.
        /// </summary>
        private void cbFASTCLK_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_FASTCLKB(ref Chip, this.cbFASTCLK.Checked);
        }
        
        private void cbPOSET2X_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_POSET2XB(ref Chip, this.cbPOSET2X.Checked);
        }
        
        private void cbPLEDBY_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_PLEDBYB(ref Chip, this.cbPLEDBY.Checked);
        }
        
        private void cbPDIRECT_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_PDIRECTB(ref Chip, this.cbPDIRECT.Checked);
        }
        
        private void cbP13pF_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_P13pFB(ref Chip, this.cbP13pF.Checked);
        }
        private void cbP5pF_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_P5pFB(ref Chip, this.cbP5pF.Checked);
        }
        /// <summary>
        /// Long-wait changes the effective wait time, so the wait display is recomputed right away.
        /// </summary>
        private void nRegWLONG_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_Wait_LongB(ref Chip, this.nRegWLONG.Checked);
            this.WaitTime_Changed () ;

        }
        private void cbLEDALS_CheckedChanged ( object sender, System.EventArgs e )
        {
            mTCS3790_Sensor.Set_LEDALSB(ref Chip, this.cbLEDALS.Checked);
        }

        /// <summary>
        /// Converts the typed milliseconds to microseconds and truncates, so "2.5" becomes 2500.
        /// The device then rounds to a register step, and the register control shows that stored
        /// step rather than the typed value.
        /// </summary>
        private void nRegWTIME_ms_SelectedIndexChanged ( Object sender, EventArgs e )
        {
            UInt32 n =  (UInt32)(1000.0 * m_Util.Convert2Double(nRegWTIME_ms.Text));
            mTCS3790_Sensor.APP_DEV_Set_Wait_Time_us ( ref Chip, n);
            nRegWTIME.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            this.WaitTime_Changed();
        }

        /// <summary>
        /// A direct register edit clears the millisecond box, because its text no longer matches
        /// the register.
        /// </summary>
        private void nRegWTIME_ValueChanged ( Object sender, EventArgs e )
        {
            mTCS3790_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.Device, (UInt32)(nRegWTIME.Value));
            this.nRegWTIME_ms.Text = "";
            this.WaitTime_Changed();
        }

        /// <summary>
        /// Recomputes the wait display and restarts the timer. Callers rely on it to keep the
        /// register control, the WLONG indicator and the timer consistent.
        /// </summary>
        private void WaitTime_Changed()
        {
            // With long-wait set, the shown time is multiplied by 12. For example, 10000 µs
            // displays as 120 ms instead of 10 ms.
            int mul = 1;
            if (mTCS3790_Sensor.Get_Wait_LongB(ref Chip) )
                mul = 12;

            tRegWTIME_ms.Text = ( mul*(mTCS3790_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000.0) ).ToString() + " ms";

            // The register control is rewritten from the device. NumericUpDown raises ValueChanged
            // only when the value differs, so this does not loop back through
            // nRegWTIME_ValueChanged when it already matches.
            nRegWTIME.Value = (decimal)mTCS3790_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            if (nRegWLONG.Checked)
            {
                cbWLONG.Checked = true;
            }
            else
            {
                cbWLONG.Checked = false;
            }
            Reset_Timer();
        }



        
        
    }
}
