/*
 * Finds a USB serial RFID reader by matching USB vendor and product IDs in the Windows registry,
 * then drives it through one serial port held by a lazily created shared instance. The usual order
 * is Instance_, then DetectConnectedRFIDCable (which calls ComPortNames and rebuilds the port on
 * the single matching COM name), then OpenPort (which applies the serial settings and opens), then
 * SendData or Activate_PitTag to write commands, then ClosePort. Every member works on the same
 * SerialPort field, which PortUsbRFID also hands out to callers for direct use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WeeButton.Device
{
    class RFIDCable
    {
        private SerialPort portUsbRFID_;

        /// <summary>
        /// Reset to false at the start of each DetectConnectedRFIDCable call and set true once a
        /// registry port name is found among the live ports.
        /// </summary>
        public bool UsbRFIDDetected_;
        /// <summary>
        /// Holds the last live port name that matched during detection; it is used to build the new
        /// SerialPort only when exactly one match was found.
        /// </summary>
        private string portUsbRFIDName_;

        private static RFIDCable instance_;

        /// <summary>
        /// The reader's command byte that powers the PIT tag field and reads one PIT tag; the
        /// reader answers with the tag's 8-byte code (Communication.Receive_PitTag_WeeTag). No file
        /// gives the reader's byte: 0x50 is this program's own choice.
        /// </summary>
        private const string PITTAG_READ = "50";

        private RFIDCable()
        {
            RFIDUSB();
        }

        private void RFIDUSB()
        {
            portUsbRFID_ = new SerialPort();
        }
       
        public List<string> ComPortNames(String VID, String PID)
        {
            // '.' is an unescaped regex wildcard, so any single character between the two IDs
            // matches. For example, VID "0403" and PID "6001" match a key name starting
            // "VID_0403&PID_6001".
            String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk1 = Registry.LocalMachine;
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            if (rk2 == null) return comports;

            // Walks Enum\<bus>\<VID/PID key>\<instance>\Device Parameters and collects each
            // PortName value. A missing Enum key gives an empty list.
            foreach (String s3 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s3);

                foreach (String s in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {
                        RegistryKey rk4 = rk3.OpenSubKey(s);

                        foreach (String s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);

                            if (rk5 != null)
                            {
                                RegistryKey key = rk5.OpenSubKey("Device Parameters");

                                if (key != null && key.GetValue("PortName") != null)
                                {

                                    comports.Add((string)key.GetValue("PortName"));

                                }                                

                            }

                        }
                    }
                }
            }
            return comports;
        }
       
        public bool DetectConnectedRFIDCable()
        {
            // The registry list can name ports that are not present now, so only names also
            // returned by SerialPort.GetPortNames count as cables.
            List<string> RFID_identifiers = ComPortNames("0403", "6001"); //RFID Cable
            UsbRFIDDetected_ = false;
            int cables = 0;
            if (RFID_identifiers.Count > 0)
            {
                foreach (string WeeButtonUsb in RFID_identifiers)
                {
                    foreach (string s in SerialPort.GetPortNames())
                    {
                        if (WeeButtonUsb.Equals(s))
                        {
                            portUsbRFIDName_ = s;
                            UsbRFIDDetected_ = true;
                            // The count is shared across all registry names. With registry names
                            // COM3 and COM5 and live ports COM1 and COM3, it ends at 1 and COM3 is
                            // chosen. If COM5 were also live, the count would reach 2 and
                            // detection would fail with the message.
                            cables++;
                        }
                    }
                    if (cables > 1)
                    {
                        MessageBox.Show("Make sure you only have one RFID cable connected to your computer and restart the application");
                        return false;
                    }
                    else if (WeeButtonUsb == "")
                    {
                        return false;
                    }
                }

                if (cables == 1 && UsbRFIDDetected_)
                {
                    Instance_.portUsbRFID_ = null;

                    // The port is created here but not opened. Its 9600 baud rate is later
                    // replaced by configRFID_Port when OpenPort runs.
                    Instance_.portUsbRFID_ = new SerialPort(portUsbRFIDName_, 9600, Parity.None, 8, StopBits.One);
                    return true;
                }

                
            }

            return false; 
        }
        
        public void ClosePort()
        {
            try
            {

                portUsbRFID_.Close();

            }
            catch
            {

                portUsbRFID_.Close();

            }
        }
 
        private void configRFID_Port()
        {
            try
            {
                // These settings are applied just before Open on every OpenPort call, so they
                // override whatever the port was created with.
                portUsbRFID_.BaudRate = 43000;
                portUsbRFID_.Parity = Parity.None;
                portUsbRFID_.DataBits = 8;
                portUsbRFID_.StopBits = StopBits.One;
                portUsbRFID_.Handshake = Handshake.None;
                portUsbRFID_.RtsEnable = true;
                portUsbRFID_.DtrEnable = true;
                portUsbRFID_.Encoding = System.Text.Encoding.Default;
                portUsbRFID_.ReadTimeout = 5000;
                portUsbRFID_.WriteTimeout = 5000;
            }
            catch
            {
                MessageBox.Show("Can't open port. The device is probably used by another program");
                portUsbRFID_ = null;
                return;
            }
        }
        
        public void OpenPort()
        {
            // Closing first lets OpenPort reopen a port that is already open, with the settings
            // applied freshly.
            if (portUsbRFID_.IsOpen)
            {
                portUsbRFID_.Close();
            }
            if (!portUsbRFID_.IsOpen)
            {
                configRFID_Port();
                try
                {
                    portUsbRFID_.Open();
                }
                catch //Make sure that in case there is a read problem it will not crash the program
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEERF_ERROR_PORT", ProgramOptions.Instance_.Culture_));
                }
                // Stale bytes are dropped only after a successful open, so the first read sees
                // only replies to commands sent after opening.
                if (portUsbRFID_ != null && portUsbRFID_.IsOpen)
                {
                    portUsbRFID_.DiscardInBuffer();
                    portUsbRFID_.DiscardOutBuffer();
                }
                return;
            }
            MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEERF_ERROR_PORT", ProgramOptions.Instance_.Culture_));
        }
        
        public void SendData(string data)
        {

            // Nothing is sent once that form is disposed.
            if (Utilities.UserInterface.LorneTix.IsDisposed)
            {
                return;
            }

            // The text goes through HexString2ByteArray, and the whole resulting array is written.
            // If the port is closed, the data is dropped without any error.
            byte[] text = Utilities.DalsaBexLibrary.HexString2ByteArray(data);

            if (portUsbRFID_.IsOpen)
            {
                Instance_.portUsbRFID_.Write(text, 0, text.Length);
            }
        }
        
        /// <summary>
        /// Asks the reader to read the PIT tag in its field.
        /// </summary>
        public void Activate_PitTag()
        {
            SendData(PITTAG_READ);
        }

        #region Gets&Sets

        public static RFIDCable Instance_
        {
            get
            {
                // On first access the constructor gives the port field a SerialPort with no
                // settings applied here. Until DetectConnectedRFIDCable replaces it, OpenPort
                // works on that object.
                if (instance_ == null)
                {
                    instance_ = new RFIDCable();
                }
                return RFIDCable.instance_;
            }
        }

        public SerialPort PortUsbRFID
        {
            get { return portUsbRFID_; }
            // Replacing the port bypasses detection and configuration until the next OpenPort
            // call.
            set { portUsbRFID_ = value; }
        }

        #endregion Gets&Sets
    }
}
