/*
 * Holds the header fields read from a tag download and turns them into a localized text report.
 * The constructor sizes every array field so ToString can run on a fresh instance. ToString reads
 * the three 4-byte time fields as seconds since 1970, gets the serial number from
 * GetSerialNumberFromBytes (letters plus a number), and then adds status bits, counters and
 * calibration floats line by line. Labels come from ProgramOptions.Instance_.DataMan_ in
 * ProgramOptions.Instance_.Culture_, so that singleton must be set up before ToString is called.
 * ToString also writes downloadTime as a side effect.
 */
using System;
using System.Linq;
using System.Text;

using WeeButton;
using WeeButton.Constants;
using WeeButton.Data;

class DownloadHeaderStruct
{
    /// <summary>
    /// Four bytes holding a count of seconds since 1970, read by ToString in the machine's byte
    /// order; initDate and weetagClock use the same layout.
    /// </summary>
    public byte[] startTime;
    public byte[] weetagClock;
    public DateTime downloadTime;
    public int pressureSampleRate;
    public int temperatureSampleRate;
    public byte[] initDate;
    /// <summary>
    /// Six bytes: GetSerialNumberFromBytes turns the first two into the numeric suffix and the last
    /// four into the letter prefix.
    /// </summary>
    public byte[] serialNumber;
    /// <summary>
    /// ToString reads indexes 0 to 2 here and, for most tag types, indexes 0 to 8 of pressureCalib,
    /// so shorter replacement arrays make it throw IndexOutOfRangeException.
    /// </summary>
    public float[] temperatureCalib;
    public float[] pressureCalib;
    public byte memoryOverride;
    public UInt32 batteryInit;
    public UInt32 batteryLevel;
    public UInt32 totalMeasured;
    public byte firmwareVersion1;
    public byte firmwareVersion2;
    /// <summary>
    /// ToString compares this with PhysicsConstants.TagType values to decide whether to print
    /// pressure calibration; statusByte2 is tested bit by bit instead.
    /// </summary>
    public byte statusByte1;
    public byte statusByte2;
    /// <summary>
    /// When false, ToString prints the not-applicable text for the tag clock and for total measured
    /// instead of their values.
    /// </summary>
    public bool ramOK;
    public string memoWeetag;

    /// <summary>
    /// Empty constructor
    /// </summary>
    public DownloadHeaderStruct()
    {
        // These sizes match what ToString and GetSerialNumberFromBytes index into, so a new
        // instance formats without exceptions, and its zeroed times show as the 1970 epoch shifted
        // by TimeOperations.timeZone.
        serialNumber = new byte[6];
        statusByte1 = 0;
        statusByte2 = 0;
        firmwareVersion1 = 0;
        firmwareVersion2 = 0;
        startTime = new byte[4];
        initDate = new byte[4];
        downloadTime = DateTime.MinValue;
        
        weetagClock = new byte[4];
        pressureSampleRate = 0;
        temperatureSampleRate = 0;
        memoryOverride = 0;
        temperatureCalib = new float[3];
        pressureCalib = new float[9];
        batteryInit = 0;
        batteryLevel = 0;
        totalMeasured = 0;
        // RAM counts as good until download code clears this, so the clock and the counter are
        // shown by default.
        ramOK = true;
        memoWeetag = "";

    }

    //Dynamic Method
    /// <summary>
    /// Convert values into string
    /// </summary>
    /// <returns>String</returns>
    public override string ToString()
    {
        String temp = "";

        temp = temp + "______________________________________________________________\n\n";
                    
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DATA_DOWNLOAD", ProgramOptions.Instance_.Culture_) + "\n";
        temp = temp + "______________________________________________________________\n\n";
        // Each 4-byte field is a seconds count; it is scaled to ticks, added to the ticks of the
        // 1970 epoch and then wrapped in a DateTime. Example: a value of 86400 lands one day after
        // the epoch, before TimeOperations.timeZone is added.
        long value1 = BitConverter.ToUInt32(startTime, 0);
        long value2 = BitConverter.ToUInt32(initDate, 0);
        long value3 = BitConverter.ToUInt32(weetagClock, 0);
        TimeSpan interval1 = new TimeSpan(value1 * TimeSpan.TicksPerSecond + new DateTime(1970, 1, 1).Ticks);
        TimeSpan interval2 = new TimeSpan(value2 * TimeSpan.TicksPerSecond + new DateTime(1970, 1, 1).Ticks);
        TimeSpan interval3 = new TimeSpan(value3 * TimeSpan.TicksPerSecond + new DateTime(1970, 1, 1).Ticks);
        // TimeOperations.timeZone is added as raw ticks, and the start time then gets one extra
        // hour if it falls in local daylight saving time. The init date gets the same treatment;
        // the tag clock dt3 gets only the zone ticks.
        DateTime dt1 = new DateTime(interval1.Ticks + TimeOperations.timeZone);

        if (TimeZoneInfo.Local.IsDaylightSavingTime(dt1))
            dt1 = dt1.AddHours(1);
        
        DateTime dt2 = new DateTime(interval2.Ticks + TimeOperations.timeZone);

        if (TimeZoneInfo.Local.IsDaylightSavingTime(dt2))
            dt2 = dt2.AddHours(1);
        
        // downloadTime is overwritten with the current time on every call, so each ToString call
        // changes this field.
        downloadTime = DateTime.Now;
        DateTime dt3 = new DateTime( interval3.Ticks + TimeOperations.timeZone);
        
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_SERIAL_NUMBER", ProgramOptions.Instance_.Culture_) + "  " + GetSerialNumberFromBytes() + "\n";
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_FIRMWARE_VER", ProgramOptions.Instance_.Culture_) + "  " + firmwareVersion1 + "." + firmwareVersion2 + "\n";
        temp = temp + "WeeButton version V12 R068\n";
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_START_DATE", ProgramOptions.Instance_.Culture_) + "  " + string.Format("{0:G}", dt1) + "\n";
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_INIT_DATE", ProgramOptions.Instance_.Culture_) + "  " + string.Format("{0:G}", dt2) + "\n";
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_CURRENT_TIME", ProgramOptions.Instance_.Culture_) + "  " + string.Format("{0:G}", downloadTime) + "\n";

        if (ramOK)
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_CLOCK", ProgramOptions.Instance_.Culture_) + "  " + string.Format("{0:G}", dt3) + "\n";
        else
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_CLOCK", ProgramOptions.Instance_.Culture_) + "  " + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_NOT_APPLICABLE", ProgramOptions.Instance_.Culture_) + "\n";

        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_TEMP_SAMPLERATE", ProgramOptions.Instance_.Culture_) + "  " + temperatureSampleRate + " " +
            ProgramOptions.Instance_.DataMan_.GetString("WEETAG_MISSION_PRESSION_SECONDS", ProgramOptions.Instance_.Culture_) + "\n";
        temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_PRES_SAMPLERATE", ProgramOptions.Instance_.Culture_) + "  " + pressureSampleRate + " " + 
            ProgramOptions.Instance_.DataMan_.GetString("WEETAG_MISSION_PRESSION_SECONDS", ProgramOptions.Instance_.Culture_) + "\n\n";

        // Bit 0x02 of statusByte2 selects running or stopped, and bit 0x04 selects rollover
        // enabled or disabled; other bits are ignored here.
        if ((statusByte2 & 0x02) == 0x02)
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_MISSION_RUNNING", ProgramOptions.Instance_.Culture_) + "\n";
        else
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_MISSION_STOPPED", ProgramOptions.Instance_.Culture_) + "\n";
        
        if ((statusByte2 & 0x04) == 0x04)
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_ROLLOVER_ENABLE", ProgramOptions.Instance_.Culture_) + "\n";
        else
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_ROLLOVER_DISABLE", ProgramOptions.Instance_.Culture_) + "\n";
        // A nonzero memoryOverride is printed as a count; for example, 3 gives the overridden
        // label, then 3, then the times label.
        if (memoryOverride != 0)
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_MEMORY_OVERRIDED", ProgramOptions.Instance_.Culture_) + " " + memoryOverride.ToString() + " " + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_OVERRIDE_TIMES", ProgramOptions.Instance_.Culture_) + "\n";
        else
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_MEMORY_NOT_OVERRIDED", ProgramOptions.Instance_.Culture_) + "\n";
               
        if (ramOK)
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_RAM_OK", ProgramOptions.Instance_.Culture_) + "\n";
        else
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_RAM_NOT_OK", ProgramOptions.Instance_.Culture_) + "\n";

        if (ramOK)
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_TOTAL_MEASURED", ProgramOptions.Instance_.Culture_) + "  " + totalMeasured.ToString() + "\n";
        else
            temp = temp + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_TOTAL_MEASURED", ProgramOptions.Instance_.Culture_) + "  " + ProgramOptions.Instance_.DataMan_.GetString("WEETAG_DOWNLOAD_NOT_APPLICABLE", ProgramOptions.Instance_.Culture_) + "\n";

        temp = temp + "\nCalib T1 = " + temperatureCalib[0].ToString() + " / T2 = " + temperatureCalib[1].ToString() + " / T3 = " + temperatureCalib[2].ToString();

        // Pressure calibration lines are added only for tag types other than TEMPERATURE,
        // HUMIDITY_TEMPERATURE and ILLUMINANCE_TEMPERATURE; for those three the report ends after
        // the temperature calibration, with no trailing newline.
        if (statusByte1 != (byte)PhysicsConstants.TagType.TEMPERATURE && statusByte1 != (byte)PhysicsConstants.TagType.HUMIDITY_TEMPERATURE
                && statusByte1 != (byte)PhysicsConstants.TagType.ILLUMINANCE_TEMPERATURE)
        {
            temp = temp + "\nCalib P1 = " + pressureCalib[0].ToString() + " / P2 = " + pressureCalib[1].ToString() + " / P3 = " + pressureCalib[2].ToString();
            temp = temp + "\nCalib P4 = " + pressureCalib[3].ToString() + " / P5 = " + pressureCalib[4].ToString() + " / P6 = " + pressureCalib[5].ToString();
            temp = temp + "\nCalib P7 = " + pressureCalib[6].ToString() + " / P8 = " + pressureCalib[7].ToString() + " / P9 = " + pressureCalib[8].ToString() + "\n";
        }
        return temp;
    }

    //Method which calculate serial number from bytes

    public string GetSerialNumberFromBytes()
    {
        // The first two bytes form the numeric part, printed in decimal after the letters; bytes 2
        // to 5 form the value that is spelled out as six letters.
        long serialNumbAux = BitConverter.ToUInt16(serialNumber, 0);
        long value = BitConverter.ToUInt32(serialNumber, 2);
        long Lvalue = value;

        byte[] serialNumberString = new byte[6];
        byte[] serialNumberByte = new byte[8];
        Buffer.BlockCopy(serialNumber, 0, serialNumberByte, 2, 6);

        // The divisor starts at 27 to the fifth power and is divided by 27 after each letter
        // (14348907, 531441, 19683, 729, 27, 1), so the loop writes the value as six base-27
        // digits, most significant first.
        UInt32 divNumber = 14348907;

        for (int i = 0; i < 6; i++)
        {
            // Each digit is offset by 0x40, so 0 becomes '@' and 1 becomes 'A'. Once the remainder
            // reaches zero, the remaining positions get a zero byte instead of '@'. Example: 28
            // gives @@@@AA, while 27 gives @@@@A followed by a zero byte.
            serialNumberString[i] = Lvalue != 0 ? ((byte)((Lvalue / divNumber) + 0x40)) : ((byte)0);

            Lvalue = Lvalue % divNumber;
            if (divNumber >= 27)
            {
                divNumber = (UInt32)(divNumber / 27);
            }
        }
        // ASCII decoding keeps zero bytes as NUL characters inside the string; for example, a
        // value of 27 with a first-two-bytes number of 5 returns @@@@A, a NUL, then 5.
        string stringTest = System.Text.Encoding.ASCII.GetString(serialNumberString);
        return stringTest + serialNumbAux.ToString();
    }
}
