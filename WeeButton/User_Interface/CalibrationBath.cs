/*
 * Drives a temperature bath over a serial link at 9600 baud. The connect button finds a COM device
 * through WMI and opens it, and a one-second timer then polls the temperature. Commands go out
 * through Send_Data, which resets the 9-byte receive state; Read gathers reply bytes across
 * DataReceived events, checks the checksum, and either shows the temperature or resends the last
 * command. Set Alarm loads three temperature, date and time entries into parallel lists; while
 * they are armed, the timer sends each set point once its time has passed instead of polling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Management;
using WeeButton.User_Interface;
using System.Timers;
using WeeButton.Constants;



namespace WeeButton.User_Interface
{
    public partial class CalibrationBath : Form
    {
        /// <summary>
        /// Each member's name is used as a WMI class name, because MulGetHardwareInfo appends the
        /// enum value's text to its query; the connect button queries Win32_PnPEntity.
        /// </summary>
        private enum HardwareEnum
        {
            Win32_Processor,            // CPU Processor
            Win32_PhysicalMemory,       // Physical Memory (RAM)   
            Win32_Keyboard,             // Keyboard
            Win32_PointingDevice,       // Pointing Device
            Win32_FloppyDrive,          // Floppy Drive
            Win32_DiskDrive,            // Hard Drive
            Win32_CDROMDrive,           // CD-ROM
            Win32_BaseBoard,            // Base Board
            Win32_BIOS,                 // BIOS Memory
            Win32_ParallelPort,         // Parallel Port
            Win32_SerialPort,           // Serial Port
            Win32_SerialPortConfiguration,// Serial Port Configuration
            Win32_SoundDevice,          // Sound Device
            Win32_SystemSlot,           // PCI / ISA Slots    
            Win32_USBController,        // USB Controller
            Win32_NetworkAdapter,       // Network Adapter
            Win32_NetworkAdapterConfiguration,  // Network Adapter Settings
            Win32_Printer,              // Printer
            Win32_PrinterConfiguration, // Printer Configuration
            Win32_PrintJob,             // Print Job
            Win32_TCPIPPrinterPort,     // Printer Port
            Win32_POTSModem,            // Modem
            Win32_POTSModemToSerialPort,// Modem Port
            Win32_DesktopMonitor,       // Monitor
            Win32_DisplayConfiguration, // Display
            Win32_DisplayControllerConfiguration,   // Display Settings
            Win32_VideoController,      // Display Adapter
            Win32_VideoSettings,        // Display Adapter Settings
            Win32_TimeZone,             // Time Zone
            Win32_SystemDriver,         // Driver
            Win32_DiskPartition,        // Partitions    
            Win32_LogicalDisk,          // Logical Drives
            Win32_LogicalDiskToPartition,   // Partition Settings
            Win32_LogicalMemoryConfiguration,   // Memory Partition Settings   
            Win32_PageFile,             // Virtual Memory File
            Win32_PageFileSetting,      // Virtual Memory Settings
            Win32_BootConfiguration,    // Boot Configuration
            Win32_ComputerSystem,       // Workstation Name
            Win32_OperatingSystem,      // Operating System
            Win32_StartupCommand,       // System Startup
            Win32_Service,              // System Services
            Win32_Group,                // System Account Groups
            Win32_GroupUser,            // Group Members
            Win32_UserAccount,          // User Account
            Win32_Process,              // Process
            Win32_Thread,               // Thread
            Win32_Share,                // System Share Point
            Win32_NetworkClient,        // Network Client
            Win32_NetworkProtocol,      // Network Protocol
            Win32_PnPEntity             // Plug and Play Devices
        }

        
        /// <summary>
        /// Backing field for Instance_, created on first access.
        /// </summary>
        private static CalibrationBath instance_;
        /// <summary>
        /// Holds one 9-byte reply, filled from offset RX_NbrByte as pieces arrive.
        /// </summary>
        private byte[] RX_Buffer = new byte[9];
        /// <summary>
        /// Expected reply size; Send_Data sets it to 9 before each command.
        /// </summary>
        private int RX_Length;
        /// <summary>
        /// Count of reply bytes stored so far; Read compares it with RX_Length to tell when a reply
        /// is complete.
        /// </summary>
        private int RX_NbrByte;
        /// <summary>
        /// Tells Read whether the pending reply answers a temperature query (show it) or a set
        /// point (only verify it).
        /// </summary>
        private bool getTemp;
        /// <summary>
        /// Kept by Send_Set_Temp so Read can resend the same set point when the reply's checksum is
        /// wrong.
        /// </summary>
        private double lastSetTemp;
        private SerialPort _serialPort;
        /// <summary>
        /// These three lists run in parallel: index i holds alarm i's temperature, its due time in
        /// local ticks, and whether it has been sent.
        /// </summary>
        private List<double> _setTemp = new List<double>();
        private List<Int64> _setTimeDate = new List<Int64>();
        private List<bool> _setFlag = new List<bool>();
        /// <summary>
        /// While true, timer ticks run the alarm schedule instead of polling the temperature.
        /// </summary>
        bool alarmSet;

        public CalibrationBath()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Port handling in this class goes through this shared instance's _serialPort, so it must
        /// be the same form the user clicks on.
        /// </summary>
        public static CalibrationBath Instance_
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new CalibrationBath();
                }
                return instance_;
            }
        }

        /// <summary>
        /// Returns the propKey values that contain "COM" for every WMI object of the given class,
        /// or null if the query fails.
        /// </summary>
        private static String[] MulGetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            try
            {
                // The enum value's name becomes the class in the WQL query, e.g. "select * from
                // Win32_PnPEntity".
                using (var searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    var hardInfos = searcher.Get();
                    foreach (var hardInfo in hardInfos)
                    {
                        // An entry without a value (a device with no name) is passed over.
                        if (Convert.ToString(hardInfo.Properties[propKey].Value).Contains("COM"))
                        {
                            strs.Add(hardInfo.Properties[propKey].Value.ToString());
                        }

                    }
                    searcher.Dispose();
                }
                return strs.ToArray();
            }
            catch
            {
                // Any WMI failure, such as an entry lacking the requested property, returns null
                // rather than an empty array.
                return null;
            }
            finally
            {
                strs = null;
            }
        }

        public SerialPort serialPort
        {
            get { return _serialPort; }
            set { _serialPort = value; }
        }

        /// <summary>
        /// Opens the port at 9600 baud, 8 data bits, no parity, one stop bit, with no handshake and
        /// RTS and DTR raised. On success it shows the bath controls and starts one-second polling;
        /// on failure _serialPort is cleared, so the controls stay hidden and Connect can be tried
        /// again.
        /// </summary>
        private void connectToPort(string com)
        {
            try
            {
                Instance_._serialPort = new SerialPort(com);
                Instance_._serialPort.BaudRate = 9600;
                Instance_._serialPort.Parity = Parity.None;
                Instance_._serialPort.DataBits = 8;
                Instance_._serialPort.StopBits = StopBits.One;
                Instance_._serialPort.Handshake = Handshake.None;
                Instance_._serialPort.RtsEnable = true;
                Instance_._serialPort.DtrEnable = true;
                Instance_._serialPort.Encoding = Encoding.Default;
                Instance_._serialPort.PortName = com;
                // Read gets reply bytes through this event; on .NET it is raised on a thread other
                // than the UI thread.
                Instance_._serialPort.DataReceived += Read;
                Instance_._serialPort.ReadTimeout = 1000;
                Instance_._serialPort.WriteTimeout = 1000;
                Instance_._serialPort.Open();
                // Mono never raises DataReceived: a thread hands each arrival to Read until the port closes.
                SerialPort port = Instance_._serialPort;
                if (Type.GetType("Mono.Runtime") != null)
                {
                    new System.Threading.Thread(() =>
                    {
                        try
                        {
                            while (true)
                            {
                                if (port.BytesToRead > 0)
                                {
                                    Read(port, null);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(5);
                                }
                            }
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }) { IsBackground = true }.Start();
                }
            }
            catch
            {
                MessageBox.Show("Can't open port. The device is probably used by another program");
                _serialPort = null;
                return;
            }
            // Reached only after a successful Open, because the catch above returns.
            groupBox_BathControl.Visible = true;
            button_ClearAlarm.Visible = true;
            button_SetAlarm.Visible = true;
            button_Connect1.Enabled = false;
            Send_Get_Temp();
            timer1.Stop();
            // Polling runs once a second in place of the designer's 60000 ms interval.
            timer1.Interval = 1000;
            timer1.Start();
        }

        /// <summary>
        /// Called when the form closes; closing the port also ends the Mono polling thread.
        /// </summary>
        public void ClosePort()
        {
            if (Instance_._serialPort != null)
            {
                Instance_._serialPort.Close();
            }
        }

        /// <summary>
        /// Adds whatever bytes have arrived to RX_Buffer. Once RX_NbrByte reaches RX_Length, it
        /// computes the checksum as the sum of bytes 1 to 7 truncated to a byte and XORed with
        /// 0xFF, then compares it with byte 8. A temperature reply that passes is shown, a failed
        /// one triggers a new query, and a failed set-point reply triggers a resend of lastSetTemp.
        /// </summary>
        private void Read(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort port = Instance_._serialPort;

                // Reads no more than the room left in the 9-byte buffer, so a reply split over
                // several events is put back together in order.
                int bufferSize = Math.Min(port.BytesToRead, RX_Buffer.Length - RX_NbrByte);
                double temp = 0;
                short tempAux = 0;
                int readLength = 0;

                DateTime timeStart = System.DateTime.UtcNow;
                // The loop stops once the byte count seen on entry (no more than the buffer's room)
                // is read, or after 30 seconds.
                while (bufferSize != readLength && DateTime.UtcNow - timeStart < TimeSpan.FromSeconds(30))
                {
                    readLength += port.Read(RX_Buffer, RX_NbrByte + readLength, bufferSize - readLength);
                }

                // A read that times out skips this line, so RX_NbrByte is left unchanged.
                RX_NbrByte += readLength;

                if (RX_NbrByte == RX_Length)
                {
                    // Bytes past the 9 of the reply are dropped.
                    port.DiscardInBuffer();
                    byte checkSum = 0;
                    // Bytes 0 and 8 are excluded; byte 8 carries the checksum.
                    for (int i = 1; i < RX_Length - 1; i++)
                    {
                        checkSum += RX_Buffer[i];
                    }
                    checkSum = (byte)(checkSum ^ 0xFF);

                    if (getTemp == true)
                    {
                        if (checkSum == RX_Buffer[RX_Length - 1])
                        {
                            // Bytes 6 and 7 form a signed big-endian value in tenths of a degree:
                            // 0x00 0xFA gives 250, shown as 25.0 °C, and 0xFF 0xC9 gives -55,
                            // shown as -5.5 °C.
                            tempAux = (short)(RX_Buffer[7] + (RX_Buffer[6] << 8));
                            temp = tempAux / 10.0;

                            var display = new MethodInvoker(() => {
                                richTextBox_GetTemp.Text = temp.ToString("F1") + " °C";
                            });
                            // Invoke runs the update on the UI thread, because this handler runs
                            // on the port's thread.
                            this.Invoke(display);
                        }
                        else
                        {
                            // A bad temperature reply is answered with a fresh query, which resets
                            // the receive state.
                            Send_Get_Temp();
                        }
                    }
                    // always verify good answer
                    else if (checkSum != RX_Buffer[RX_Length - 1])
                    {
                        Send_Set_Temp(lastSetTemp);
                    }
                }
            }
            catch (TimeoutException)
            {

            }
        }

        private void button_SetTemp_Click(object sender, EventArgs e)
        {
            double temp = 0;

            if (Instance_._serialPort != null)
            {
                try
                {
                    temp = Convert.ToDouble(textBox_SetTemp.Text);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return;
                }

                Send_Set_Temp(temp);

            }
        }

        private void button_GetTemp_Click(object sender, EventArgs e)
        {
            Send_Get_Temp();
        }

        /// <summary>
        /// Resets the reply counters before writing, so the next reply is stored from offset 0. A
        /// failed write only shows a message and is not retried.
        /// </summary>
        private void Send_Data(string data)
        {
            RX_Length = 9;
            RX_NbrByte = 0;

            // RFConstants.StringToByteArray turns the spaced command text into the bytes that are
            // sent.
            byte[] Buffer = RFConstants.StringToByteArray(data);

            try
            {
                Instance_._serialPort.Write(Buffer, 0, Buffer.Length);
            }
            catch
            {
                MessageBox.Show("Couldn't send command");
            }
        }

        /// <summary>
        /// Example: 25.0 °C gives 250 = 0x00FA, checksum (0x01+0xF0+0x02+0x00+0xFA) = 0x1ED,
        /// truncated to 0xED and XORed with 0xFF to give 0x12, so "CA 00 01 F0 02 00 FA 12" is
        /// sent.
        /// </summary>
        private void Send_Set_Temp(double temp)
        {
            lastSetTemp = temp;
            temp *= 10;
            // Convert.ToInt16 rounds to the nearest integer; a setpoint below 0 °C is sent in two's
            // complement, as replies are decoded. It throws OverflowException beyond ±3276.7 °C.
            ushort convertTemp = (ushort)Convert.ToInt16(temp);
            // BitConverter uses the machine's byte order; on little-endian hardware index 1 is the
            // high byte and index 0 the low byte, and the string below puts the high byte first.
            byte[] TXTempHex = BitConverter.GetBytes(convertTemp);

            // Adding the leading 0x00 would not change this sum, so it matches the checksum rule
            // Read applies to replies.
            byte TXcheckSum = (byte)(0x01 + 0xF0 + 0x02 + TXTempHex[1] + TXTempHex[0]);
            TXcheckSum = (byte)(TXcheckSum ^ 0xFF);

            string data = "CA 00 01 F0 02 " + TXTempHex[1].ToString("X2") + " " + TXTempHex[0].ToString("X2") + " " + TXcheckSum.ToString("X2");
            getTemp = false;
            Send_Data(data);
        }

        /// <summary>
        /// The query is a fixed command; its reply is decoded by Read's getTemp branch.
        /// </summary>
        private void Send_Get_Temp()
        {
            Send_Data(@"CA 00 01 20 00 DE");
            getTemp = true;
        }

        private void CalibrationBath_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosePort();
        }

        /// <summary>
        /// Fires every second after connecting.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (alarmSet == false)
            {
                Send_Get_Temp();
            }
            else
            {
                // While alarms are armed, the temperature is not polled; ticks only check for due
                // set points.
                Alarm_Verify_All(_setTimeDate, _setFlag, _setTemp);
            }
        }

        /// <summary>
        /// Looks through Plug and Play device names for the serial adapter and takes the port name
        /// between the parentheses, e.g. "Adapter (COM3)" gives "COM3". If several match, each
        /// updates the text box, but only the first one to open successfully is connected.
        /// </summary>
        private void button_Connect_Click(object sender, EventArgs e)
        {
            string comPort = string.Empty; 
            string[] coms = MulGetHardwareInfo(HardwareEnum.Win32_PnPEntity, "Name");
            for (int i = 0; i < coms.Length; i++)
            {
                if (coms[i].Contains("Prolific USB-to-Serial"))
                {
                    // Split on '(' and ')' makes index 1 the text inside the first pair of
                    // parentheses.
                    comPort = coms[i].Split(new char[] { '(', ')' })[1];
                    richTextBox1.Text = comPort;
                    if (Instance_._serialPort == null)
                    {
                        connectToPort(comPort);
                    }
                }
            }
        }

        /// <summary>
        /// Arming needs all three temperatures to parse; after that, the close box and manual
        /// controls are locked until Clear Alarm.
        /// </summary>
        private void button_SetAlarm_Click(object sender, EventArgs e)
        {
            Alarm_Parameters_Get();
            // After "Bad input" the timed set points stay unarmed.
            if (_setTemp.Count < 3) return;
            alarmSet = true;
            this.ControlBox = false;
            groupBox_BathControl.Enabled = false;
        }

        /// <summary>
        /// Polling resumes on the next tick. The sent flags are kept, and pressing Set Alarm again
        /// rebuilds them all as unsent.
        /// </summary>
        private void button_ClearAlarm_Click(object sender, EventArgs e)
        {
            alarmSet = false;
            this.ControlBox = true;
            groupBox_BathControl.Enabled = true;
        }


//                                      Alarm Code

        private long Alarm_Tick_Get(DateTime date, DateTime time)
        {
            // Takes the calendar day from date and the time of day from time, e.g. a date value at
            // 14:22 with a time value of 08:30 gives that day at 08:30.
            return date.Ticks - date.TimeOfDay.Ticks + time.TimeOfDay.Ticks;
        }

        private bool Alarm_Verify(long alarm)
        {
            // DateTime.Now is local time, like the picker values, and the alarm counts as due only
            // once that moment has strictly passed.
            if (DateTime.Now.Ticks > alarm) return true;
            else return false;
        }
        
        /// <summary>
        /// Sends each unsent set point whose time has passed and marks it sent, so each fires once.
        /// If several are due on the same tick, they are sent in index order and the last becomes
        /// lastSetTemp.
        /// </summary>
        private void Alarm_Verify_All (List<Int64> alarm, List<bool> flag, List<double> setTemp)
        {
            for (int i = 0; i < alarm.Count; i++)
            {
                // Indexes flag and setTemp by alarm's index, so the three lists must be the same
                // length.
                if (flag[i] == false && Alarm_Verify(alarm[i]))
                {
                    Send_Set_Temp(setTemp[i]);
                    flag[i] = true;
                }
            }
        }

        /// <summary>
        /// Parses the three alarm temperatures in order and returns early at the first bad box, so
        /// the list's count shows how many parsed; button_SetAlarm_Click relies on that count.
        /// </summary>
        private List<double> Alarm_SetTemp_Get()
        {
            List<double> Alarm = new List<double>();
            double temp = 0;
            Alarm.Clear();

                try
                {
                    temp = Convert.ToDouble(textBox_Alarm1.Text);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return Alarm;
                }
                Alarm.Add(temp);

                try
                {
                    temp = Convert.ToDouble(textBox_Alarm2.Text);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return Alarm;
                }
                Alarm.Add(temp);

                try
                {
                    temp = Convert.ToDouble(textBox_Alarm3.Text);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return Alarm;
                }
                Alarm.Add(temp);
            return Alarm;
        }

        /// <summary>
        /// Builds the three due times in ticks. A time that is out of order or already past only
        /// raises a warning: the value is still added, so a past alarm fires on the next tick.
        /// </summary>
        private List<Int64> Alarm_SetDateTime_Get()
        {
            List<Int64> Alarm = new List<Int64>();
            Int64 date = 0;
            Alarm.Clear();

                try
                {
                    date = Alarm_Tick_Get(datePicker_Alarm1.Value, TimePicker_Alarm1.Value);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return Alarm;
                }
                Alarm.Add(date);

                try
                {
                    date = Alarm_Tick_Get(datePicker_Alarm2.Value, TimePicker_Alarm2.Value);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return Alarm;
                }
                // Only alarms 2 and 3 are compared, against the earlier alarms and the current
                // time; alarm 1 is not checked.
                if (date < Alarm[0] || date < DateTime.Now.Ticks)
                {
                    MessageBox.Show("L'alarme 2 est inférieur à alarme 1 ou au temps actuel");
                }
                Alarm.Add(date);

                try
                {
                    date = Alarm_Tick_Get(datePicker_Alarm3.Value, TimePicker_Alarm3.Value);
                }
                catch
                {
                    MessageBox.Show("Bad input");
                    return Alarm;
                }
                if (date < Alarm[0] || date < Alarm[1] || date < DateTime.Now.Ticks)
                {
                    MessageBox.Show("L'alarme 3 est inférieur à alarme 1, alarme 2 ou au temps actuel");
                }
                Alarm.Add(date);

            return Alarm;
        }

        /// <summary>
        /// Replaces all three parallel lists and resets every sent flag to false, so re-arming
        /// schedules each alarm again.
        /// </summary>
        private void Alarm_Parameters_Get()
        {
            _setTemp.Clear();
            _setTimeDate.Clear();
            _setFlag.Clear();

            _setTemp = Alarm_SetTemp_Get();
            _setTimeDate = Alarm_SetDateTime_Get();
            _setFlag.Add(false);
            _setFlag.Add(false);
            _setFlag.Add(false);
        }
   }
 }
