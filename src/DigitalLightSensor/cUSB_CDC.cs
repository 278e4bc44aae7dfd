using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;


namespace DigitalLightSensor
{
        //NOTE:
        //      you must set an event handler in the main program to use the USB classes...specifically the COM.

        public class cUSB_CDC
        {
            //class cUSB_CDC
            //Description: This class provides a way to connect and use the USB device classified as a virtual-com-port
            //             based on the USB CDC class.
            
            #region define and create variables used for the class
                //define the serial port to be used for communications with the CDC
                private SerialPort SerialPort_CDC = null;
                
                //constructor for the object so when we use the class, we dont need to do anything besides open and use the port
                public cUSB_CDC()
                {
                    // The handler is wired once here, so every DataReceived raised by this port
                    // goes through newDataRecievedHandler before any subscriber sees it.
                    SerialPort_CDC = new SerialPort();
                    SerialPort_CDC.DataReceived  += new SerialDataReceivedEventHandler(newDataRecievedHandler);
                }

                // From the SerialDataReceivedEventHandler, we need to make our own custom event
                private System.IO.Ports.SerialDataReceivedEventHandler onDataRecieved;


                //the name of the serial port that was set for this object
                string PortNameValue = "";

                #region read and write data into and out of this Object
                    //variables used to store the read serial data read from this object. 
                        public string recievedData = "";
                #endregion
           

            #endregion

      
            #region open and close functions
                //open the desired serial port for communication
                public bool openSerialPort()
                {
                    // Opens with whatever PortName was set earlier; any exception, such as the
                    // port being in use or missing, comes back as false rather than being thrown.
                    try
                    {
                        //try to open the serial port
                        SerialPort_CDC.Open();
                    }
                    catch
                    {
                        return false;
                    }

                    return true;

                }

            

                //open the desired serial port for communication
                public bool openSerialPort(string portName)
                {
                    // PortName is set before Open because SerialPort does not allow changing the
                    // name while the port is open. This overload does not update PortNameValue, so
                    // IshardwareStillConnectedSerialPort only tracks names set through
                    // SetSerialPortName.
                    try
                    {
                        //define the serial port name
                        SerialPort_CDC.PortName = portName;

                        //try to open the serial port
                        SerialPort_CDC.Open();
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
            
                }


                //close the desired serial port for communication
                public bool closeSerialPort()
                {
                    try
                    {
                        //close the serial port
                        SerialPort_CDC.Close();
                    }
                    catch
                    {
                        return false;
                    }
                    return true;

                }


                /// <summary>
                /// Clears the remembered name first, so IshardwareStillConnectedSerialPort reports
                /// false after disposal even if disposing throws.
                /// </summary>
                public bool DisposeSerialPort()
                {
                    PortNameValue = "";

                    try
                    {
                        //dispose the serial port
                        SerialPort_CDC.Dispose();

                    }
                    catch
                    {
                        return false;
                    }
                    return true;

                }


                // this function needs to be called right before closing the application so there are not 
                // any unmanaged resources open within the library.
                public bool CloseDisposeDiscardSerialPort()
                {

                    // Buffers are discarded before Close because discarding on a closed port
                    // throws. Those failures are ignored here, and only the dispose result is
                    // returned.
                    DiscarBufferInputSerialPort();
                    DiscarBufferOutputSerialPort();

                    closeSerialPort();

                    return DisposeSerialPort();

                }


                // discard the data that is coming into the PC on the serialPort
                public bool DiscarBufferInputSerialPort()
                {

                    try
                    {
                        //discard SerialPort buffer data
                        SerialPort_CDC.DiscardInBuffer();
     
                    }
                    catch
                    {
                        return false;
                    }
                    return true;

                }

                //discard the data that is out of the PC on the serialPort
                public bool DiscarBufferOutputSerialPort()
                {
                    try
                    {
                        //discard SerialPort buffer data
                        SerialPort_CDC.DiscardOutBuffer();
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }


            
            #endregion
         
            #region serialport configurations


            


            
            // set the serial port name to be communicated with.
                public bool SetSerialPortName(string name_COMx)
                {

                    // If assigning the name throws, for example while the port is open, the
                    // remembered name is cleared rather than left pointing at a port that was
                    // never set.
                    try
                    {
                        //define the serialport for the CDC device
                        SerialPort_CDC.PortName = name_COMx;

                        //remember the current serial port's name
                        PortNameValue = name_COMx;

                    }
                    catch
                    {
                        //clear the current serial port's name
                        PortNameValue = "";
                        return false;
                    }

                    return true;
                }

                //set the serial port properties
                public String SetSerialPortProperties( int baud, string parity_ODD_EVEN_NONE, int databits, string stopBits_ONE_TWO_NONE, int readTimeOut_ms, int writeTimeOut_ms)
                {
                    // Properties are applied in order and the method returns at the first bad
                    // string. Baud rate and data bits may already be changed by then, and an
                    // invalid parity or stop-bits value falls back to None before returning. An
                    // empty return means success.
                    try
                    {
                    //define all the serial port properties
                        SerialPort_CDC.BaudRate = baud;
                        SerialPort_CDC.DataBits = databits;

                    //define all the serial port properties. More difficult since they are defined as enums in the SerialPort Class
                        if (parity_ODD_EVEN_NONE == "ODD")
                            SerialPort_CDC.Parity = Parity.Odd;
                        else if (parity_ODD_EVEN_NONE == "EVEN")
                            SerialPort_CDC.Parity = Parity.Even;
                        else if (parity_ODD_EVEN_NONE == "NONE")
                            SerialPort_CDC.Parity = Parity.None;
                        else
                        {
                            SerialPort_CDC.Parity = Parity.None;
                            return "ERROR-invalid parity";
                        }

                        //define all the serial port properties. More difficult since they are defined as enums in the SerialPort Class
                        if (stopBits_ONE_TWO_NONE == "NONE")
                            SerialPort_CDC.StopBits = StopBits.None;
                        else if (stopBits_ONE_TWO_NONE == "ONE")
                            SerialPort_CDC.StopBits = StopBits.One;
                        else if (stopBits_ONE_TWO_NONE == "TWO")
                            SerialPort_CDC.StopBits = StopBits.Two;
                        else
                        {
                            // SerialPort rejects StopBits.None, so this fallback assignment itself
                            // throws and the caller receives the catch message rather than the
                            // stop-bits error.
                            SerialPort_CDC.StopBits = StopBits.None;
                            return "ERROR-stop bits";
                        }


                        // With code page 28591, each byte read by ReadExisting maps to one
                        // character of the same value.
                        SerialPort_CDC.Encoding = System.Text.Encoding.GetEncoding(28591);



                        //other parameters
                        SerialPort_CDC.ReadTimeout = readTimeOut_ms;
                        SerialPort_CDC.WriteTimeout = writeTimeOut_ms;


                    }
                    catch
                    {
                        return "ERROR- SerialPort is not created.";
                    }

                    return "";

                }
                #endregion

            #region write bytes to serial port

                // write data to the serial port
                public bool writeBytesToSerialPort(byte[] wBytes, int postWriteDelayIn_ms)
                {

                    // A null array throws inside the try and returns false without the post-write
                    // delay. The delay only runs after a successful write.
                    try
                    {
                        //send the command out to the device
                        SerialPort_CDC.Write(wBytes, 0, wBytes.Length);
                    }
                    catch
                    {
                        return false;
                    }

                    //delay for the desired time
                        timeDelay(postWriteDelayIn_ms, "ms");

                    return true;

                }
            
                public void setBaudRateSerialPort(int BaudRate)
                {

                    try
                    {
                        //set the baud rate of the serial port
                        SerialPort_CDC.BaudRate = BaudRate;
                    }
                    catch
                    {
                    }

         
                }


            #endregion
           
            #region read bytes from serial port

                // read data from the serial port and put it into an array variable
                public Byte[] readBytesFromSerialPort(int preReadDelayIn_ms, int postReadDelayIn_ms)
                {
                    // pre read delay
                        timeDelay(preReadDelayIn_ms, "ms");

               
                    // A failed read is swallowed and leaves this empty, so the result is a
                    // zero-length array rather than null.
                    string data = "";

                    try
                    {
                       
                        //read all buffered data from the serialport.readexisting.
                            data = SerialPort_CDC.ReadExisting();
                     

                    }
                    catch
                    {
                    }
                    

                    //post read delay
                        timeDelay( postReadDelayIn_ms, "ms");

                
                       //put the read data from variable: data, into an array of char.
                        char[] readingChar = data.ToCharArray();

                        //create an array if bytes to be filled from the read in char.
                        Byte[] readBytes = new Byte[readingChar.Length];

                        //fill the array from the character array read from the serial port
                        for (int stringIndex = 0; stringIndex < readingChar.Length; stringIndex++)
                        {
                            // Convert.ToByte throws for any char above 255. That element is left
                            // as 0 and the array length is unchanged, so a failed conversion
                            // cannot be told apart from a real zero byte.
                            try
                            {
                                readBytes[stringIndex] = Convert.ToByte(readingChar[stringIndex]);
                              
                            }
                            catch
                            { }
                        }


 
                    
                     return readBytes;

                }

                // read data from the serial port and put it into an array variable
                public Byte[] readBytesFromSerialPort( int numBytesToRead, int preReadDelayIn_ms, int betweenByteDelay_ms, int postReadDelayIn_ms)
                {
                    // define the amount of bytes to read
                    Byte[] readBytes = new Byte[numBytesToRead];

                    // pre read delay
                    timeDelay(preReadDelayIn_ms, "ms");

                    // Any timeout or error part way through drops the bytes already read and
                    // returns null. Callers must check for null, and the post-read delay is
                    // skipped in that case.
                    try
                    {

                        // read the requested number of bytes one at a time
                        for ( int i= 0; i<numBytesToRead ; i++)
                        {
                         
                            readBytes[i] = Convert.ToByte(SerialPort_CDC.ReadByte());
                            // between byte delay
                            timeDelay(betweenByteDelay_ms, "ms");
                        }
                        
                   
                    }
                    catch
                    {
                        return null;
                    }


                    // post read delay
                    timeDelay(postReadDelayIn_ms, "ms");



                    return readBytes;
                   
                }

                // get the number of bytes waiting in the read buffer
                public int GetNumberOfBytesInReadBuffer()
                {

                    try
                    {
                        return SerialPort_CDC.BytesToRead;

                    }
                    catch
                    {
                        return 0;
                    }
                
                }



            #endregion

          #region serial port finding config and stuff

              //determine if the MCU device is still connected to the usb port. Helpful when using the MCU for testing and you unplug/plug the USBdevice
              public bool IshardwareStillConnectedSerialPort()
              {
                  // This is a name check only. A port with the same name that reappears after a
                  // replug counts as still connected, and an empty remembered name never matches.
                  string[] foundPorts = findAllAvailableSerialPortsNames();

                  for (int index = 0; index < foundPorts.Length; index++)
                  {
                      if (PortNameValue == foundPorts[index])
                          return true;
 
                  }

                  return false;

              }

            #region serial port finding stuff


                public string[] findAllAvailableSerialPortsNames()
                {
                    // get the number of serial ports
                    int availableSerialPorts = System.IO.Ports.SerialPort.GetPortNames().GetLength(0); ;

                    // define a string namedwith length of available serial ports...this makes it easier to use.
                    string[] foundSerialPorts = new string[availableSerialPorts];

                    // GetPortNames is re-queried on every pass. If a device appears between calls,
                    // the index can exceed the array sized above.
                    for (int i = 0; i < System.IO.Ports.SerialPort.GetPortNames().GetLength(0); i++)
                    {
                        foundSerialPorts[i] = System.IO.Ports.SerialPort.GetPortNames()[i];
                    }

                    return foundSerialPorts;


                }

                /// <summary>
                /// Detects availability by actually opening and closing the port. This briefly
                /// holds a port that another process might be trying to open.
                /// </summary>
                private bool IsSerialPortAvailableToBeOpened(string COMx)
                {
                    //define the serialport for the CDC device
                    SerialPort SerialPort_Test = new SerialPort();


                    try
                    {
                        //define the serialport for the CDC device
                        SerialPort_Test.PortName = COMx;

                        //try to open the serial port
                        SerialPort_Test.Open();

                        //close the serial port
                        SerialPort_Test.Close();


                        //dispose the serial port
                        SerialPort_Test.Dispose();
                    }
                    catch
                    {
                        return false;
                    }

                    SerialPort_Test.Dispose();

                    return true;
                }


                // search all of the serial ports and see which ones are available
                public string[] findAllSerialPortsThatAreNotAlreadyInUse()
                {
                    bool status = false;

                    string[] availablePorts= findAllAvailableSerialPortsNames();

                    string[] foundPorts = new string[0];


                    for (int i = 0; i < availablePorts.Length; i++)
                    {
                        // Each hit is inserted at index 0, so the result is in reverse order of
                        // GetPortNames.
                        status = IsSerialPortAvailableToBeOpened(availablePorts[i].ToString());

                        if (status)
                            foundPorts = addLineToStringArray(true, foundPorts, availablePorts[i].ToString());
                    }
       
                    return foundPorts;

                }


                //get the name of the current serial port name.
                public string getSerialPortName()
                {
                    return SerialPort_CDC.PortName;
                }


            #endregion

            #endregion           
          
            #region Data Recieved Events
            
                // Declare the public event which is exposed by this method to the parent. If onDataRecieved is not null, it contains a
                // delegate list of all functions to run and we need to call them using the method OnDataRecieved. Note that we add or remove
                // functions to the list by using 'DataReceived += ..' so this may be assigned to a running function thread.
                public event SerialDataReceivedEventHandler DataReceived
                {
       	            // The public event only stores subscribers. It is raised by
       	            // newDataRecievedHandler, on the serial port's worker thread rather than the
       	            // UI thread.
       	            add { onDataRecieved += value; }
                    remove { onDataRecieved -= value; }
                }

                // Declare the method to call the list of delegates and pass the event argument we recieved
                protected virtual void OnDataRecieved(SerialDataReceivedEventArgs e)
                {
                    // only call the handlers if any have been added
                    if (onDataRecieved != null)
                    {
                        onDataRecieved(this, e);
                    }
                }

                // Recieve a new data packet event from the port, so get the bytes and call the custom event handler
                private void newDataRecievedHandler(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
                {
                    // Get the number of bytes in the recieved buffer
                    SerialPort port = (SerialPort)sender;
                    // Subscribers are only notified when bytes are actually waiting and the sender
                    // is the current port. Events with an empty buffer are dropped.
                    int num = port.BytesToRead;
                    num = port.BytesToRead;

                    if (port.PortName == SerialPort_CDC.PortName)
                    {
                        // If there was any data, re-fire the event using the OnDataRecieved method
                        if (num > 0) OnDataRecieved(e);
                    }
                }


            #endregion


            #region data conversion functions
           
         

                //convert a byte into an ascii character string
                public string convertByteToCharacterString(Byte input_ascii)
                {
                    // Convert.ToChar maps each byte value 0 to 255 directly to the same code
                    // point, with no encoding involved.
                    char output_charFirst = Convert.ToChar(input_ascii);
                    string output_String = output_charFirst.ToString();


                    return output_String;


                }

                public string[] convertByteArrayToCharacterStringArray(Byte[] input_byte)
                { 
                    string[] output_String = new string[input_byte.Length]; ;


                    for (int i = 0; i < input_byte.Length; i++)
                    {
                        output_String[i] = convertByteToCharacterString(input_byte[i]);
                    }
                

                    return output_String;


                }
                //convert two bytes into a string of 2 bytes as characters
                private string convertCharByte___Into___DataByte_B16(Byte input_MSB_byte_b16, Byte input_LSB_byte_b16)
                {
                    char output_charFirst = Convert.ToChar(input_MSB_byte_b16);
                    char output_charSecond = Convert.ToChar(input_LSB_byte_b16);
                    string output_String1 = output_charFirst.ToString();
                    string output_String2 = output_charSecond.ToString();

                    return output_String1 + output_String2;


                }


                //array utilities
                private string[] addLineToStringArray(bool putInIndex0, string[] Array, string line)
                {
                    // A null input is treated as empty, so the first call can start from null.
                    // Each call allocates a new array that is one longer.
                    if (Array == null)
                        Array = new string[0];

                    // get the length of the incoming string
                    int lengthOfIncomingArray = Array.Length;

                    // define the outgoing string array
                    string[] returnArray = new string[lengthOfIncomingArray + 1];

                    // get the length of the return string
                    int lengthOfReturnArray = returnArray.Length;



                    if (putInIndex0)
                    {
                        // pass on the new line to the first element of the string
                        returnArray[0] = line;



                        // copy the old strings to the new strings
                        for (int i = 0; i < lengthOfIncomingArray; i++)
                        {
                            returnArray[i + 1] = Array[i];
                        }

                    }
                    else
                    {
                        // copy the old strings to the new strings
                        for (int i = 0; i < lengthOfIncomingArray; i++)
                        {
                            returnArray[i] = Array[i];
                        }

                        // pass on the new line to the end element of the new string
                        returnArray[lengthOfIncomingArray] = line;

                    }


                    return returnArray;

                }


            #endregion

            #region time delay stuff for sw control

            // create a timeDelay that does not require a system.diagnostics import
            public static void timeDelay(double delayTime, string time_s_ms_m)
            {
                // An invalid unit only shows a message box; the wait still runs using seconds. A
                // null unit string throws here.
                time_s_ms_m = time_s_ms_m.ToUpper();

                if (time_s_ms_m != "S" && time_s_ms_m != "MS" && time_s_ms_m != "M")
                {
                    MessageBox.Show("invalid delaytime string");
                }

                //create a default value that treats the delay time as seconds. We need a DateTime object set to a default value
                DateTime waitTime = DateTime.Now.AddSeconds(delayTime); // seconds is the default time delay


                if (time_s_ms_m == "S")
                {
                    waitTime = DateTime.Now.AddSeconds(delayTime);
                }
                else if (time_s_ms_m == "MS")
                {
                    waitTime = DateTime.Now.AddMilliseconds(delayTime);
                }
                else if (time_s_ms_m == "M")
                {
                    waitTime = DateTime.Now.AddMinutes(delayTime);
                }



                //wait for the set time delay.
                while (waitTime > DateTime.Now)
                {

                    //keep the user interface responsive while waiting
                    Application.DoEvents();
                  
                }

            }

            /// <summary>
            /// Converts to double so that millisecond callers share the single implementation
            /// above.
            /// </summary>
            public static void timeDelay(int delayTime, string time_s_ms_m)
            {
                double td = 0;
                td = Convert.ToDouble(delayTime);
                timeDelay(td, time_s_ms_m);

            }
            #endregion

    }

}
