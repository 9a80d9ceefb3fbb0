using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace WeeButton.Device
{
    /// <summary>
    /// The RF USB dongle (TI CC2511 radio), seen as a serial port. Its port is found as
    /// RFIDCable finds the cable's: the PortName of the registry entries
    /// HKLM\SYSTEM\CurrentControlSet\Enum\&lt;bus&gt;\VID_0451&amp;PID_16A6...\&lt;instance&gt;\Device Parameters,
    /// kept if SerialPort.GetPortNames() lists it. VID 0451 (Texas Instruments) / PID 16A6 is the
    /// USB id the dongle is taken to have.
    /// Each frame sent is preceded by its length byte, as the dongle precedes each frame it
    /// passes on from a tag (Communication.Linker_Receive).
    /// </summary>
    class CC2511Dongle
    {
        private const string VID = "0451";
        private const string PID = "16A6";

        private static CC2511Dongle instance_;

        private SerialPort portUsbRF_;
        private string portUsbRFName_;

        /// <summary>
        /// True when exactly one dongle is plugged in; Communication.Linker_init opens its port
        /// only then.
        /// </summary>
        public bool UsbRFDetected_;

        private CC2511Dongle()
        {
            // A port object always exists, so the link can be set up (unopened) without a dongle.
            portUsbRF_ = new SerialPort();
            DetectConnectedDongle();
        }

        /// <summary>
        /// PortName of every registry entry of the dongle's USB id. An absent key gives an empty
        /// list.
        /// </summary>
        public List<string> ComPortNames(String vid, String pid)
        {
            Regex rx = new Regex(String.Format("^VID_{0}.PID_{1}", vid, pid), RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey enumKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            if (enumKey == null)
            {
                return comports;
            }

            foreach (String bus in enumKey.GetSubKeyNames())
            {
                RegistryKey busKey = enumKey.OpenSubKey(bus);
                if (busKey == null)
                {
                    continue;
                }
                foreach (String device in busKey.GetSubKeyNames())
                {
                    if (!rx.Match(device).Success)
                    {
                        continue;
                    }
                    RegistryKey deviceKey = busKey.OpenSubKey(device);
                    foreach (String instance in deviceKey.GetSubKeyNames())
                    {
                        RegistryKey instanceKey = deviceKey.OpenSubKey(instance);
                        RegistryKey parameters = (instanceKey == null) ? null : instanceKey.OpenSubKey("Device Parameters");
                        if (parameters != null && parameters.GetValue("PortName") != null)
                        {
                            comports.Add((string)parameters.GetValue("PortName"));
                        }
                    }
                }
            }
            return comports;
        }

        /// <summary>
        /// Looks for the dongle among the ports present; with exactly one, makes its port
        /// (115200 8N1, not opened yet).
        /// </summary>
        public bool DetectConnectedDongle()
        {
            UsbRFDetected_ = false;
            int dongles = 0;
            List<string> present = new List<string>(SerialPort.GetPortNames());
            foreach (string name in ComPortNames(VID, PID))
            {
                if (present.Contains(name))
                {
                    portUsbRFName_ = name;
                    dongles++;
                }
            }
            if (dongles != 1)
            {
                return false;
            }

            portUsbRF_ = new SerialPort(portUsbRFName_, 115200, Parity.None, 8, StopBits.One);
            UsbRFDetected_ = true;
            return true;
        }

        /// <summary>
        /// Opens the port with fresh buffers. A port that cannot be opened throws (the caller tells
        /// the user the port is not free).
        /// </summary>
        public void OpenPort()
        {
            if (portUsbRF_.IsOpen)
            {
                portUsbRF_.Close();
            }
            portUsbRF_.Handshake = Handshake.None;
            portUsbRF_.RtsEnable = true;
            portUsbRF_.DtrEnable = true;
            portUsbRF_.ReadTimeout = 5000;
            portUsbRF_.WriteTimeout = 5000;
            portUsbRF_.Open();
            portUsbRF_.DiscardInBuffer();
            portUsbRF_.DiscardOutBuffer();
        }

        public void ClosePort()
        {
            if (portUsbRF_ != null && portUsbRF_.IsOpen)
            {
                portUsbRF_.Close();
            }
        }

        /// <summary>
        /// Sends a frame given as hex text ("01 00 00 00 44 F3"), preceded by its length byte.
        /// Nothing is sent once the window is closed or while the port is not open.
        /// </summary>
        public void SendData(string data)
        {
            if (Utilities.UserInterface.LorneTix != null && Utilities.UserInterface.LorneTix.IsDisposed)
            {
                return;
            }
            byte[] frame = Utilities.DalsaBexLibrary.HexString2ByteArray(data);
            byte[] bytes = new byte[frame.Length + 1];
            bytes[0] = (byte)frame.Length;
            Buffer.BlockCopy(frame, 0, bytes, 1, frame.Length);

            if (portUsbRF_.IsOpen)
            {
                portUsbRF_.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// The instance is created, and the dongle looked for, on first access.
        /// </summary>
        public static CC2511Dongle Instance_
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new CC2511Dongle();
                }
                return instance_;
            }
        }

        public SerialPort PortUsbRF
        {
            get { return portUsbRF_; }
        }
    }
}
