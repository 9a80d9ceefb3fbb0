/*
 * Holds a mission downloaded from a 1-Wire iButton through the dalsemi container classes:
 * timestamp, temperature and humidity arrays, plus mission dates, sample rates, counters and
 * status flags. A caller builds it around a OneWireContainer21 or OneWireContainer41 and then
 * calls one of the SortData overloads. SortData reads the device, fills the arrays and flags, and
 * optionally applies a quadratic calibration and a Fahrenheit conversion. The array constructors
 * wrap data that is already loaded, and the static StopMission halts a mission on either device
 * kind. StopMission and SortData report device errors in a MessageBox instead of throwing, so they
 * need a Windows Forms context.
 */
using System;
using System.Windows.Forms;
using com.dalsemi.onewire;
using com.dalsemi.onewire.container;

using WeeButton.Constants;

namespace WeeButton.Data
{
    class IButtonData
    {

        //Data members
        private DateTime[] time_;
        private double[] humidityValues_;
        private double[] temperatureValues_;
        private bool isMissionLoaded_;
        /// <summary>
        /// This is null when the object was built with the empty or array constructors; SortData
        /// then fails on owc_.GetType() and ends in its catch.
        /// </summary>
        private OneWireContainer owc_;
        private bool takeTemperature_;
        private bool takeHumidity_;
        /// <summary>
        /// Number of samples in the last channel SortData loaded; every constructor sets it to
        /// zero.
        /// </summary>
        private int sampleSize_;
        private int tSampleRate_;
        private int hSampleRate_;
        private DateTime initDate_;
        private DateTime startUp_;
        private DateTime timeDownload_;
        private Boolean statutRunning_;
        private Boolean statutOverrideEnable_;
        private Boolean statutOverrideOccurred_;
        private int missionMeasurements_;
        private int totalMeasurements_;
        
        //Getters and Setters
        public int SampleSize
        {
            get 
            {
                return sampleSize_;
            }
            set 
            {
                sampleSize_ = value;
            }
        }
        public DateTime[] Time_
        {
	        get
	        {
		        return time_;
	        }
	        set
	        {
		        time_ = value;
	        }
        }

        public double[] HumidityValues_
        {
	        get
	        {
		        return humidityValues_;
	        }
            set
            {
                humidityValues_ = value;
            }
        }

        public double[] TemperatureValues_
        {
	        get
	        {
		        return temperatureValues_;
	        }
            set
            {
                temperatureValues_ = value;
            }

        }

        /// <summary>
        /// The array constructors and SortData set this to true; the OneWireContainer41 constructor
        /// takes it from the device.
        /// </summary>
        public bool IsMissionLoaded_
        {
	        get
	        {
		        return isMissionLoaded_;
	        }
        }

        public OneWireContainer Container_
        {
	        get
	        {
		        return owc_;
	        }
        }

        /// <summary>
        /// Read-only outside this class; SortData sets it according to which channels it loaded,
        /// and clears it and TakeHumidity_ on any failure.
        /// </summary>
        public bool TakeTemperature_
        {
	        get
	        {
		        return takeTemperature_;
	        }
	
        }

        public bool TakeHumidity_
        {
	        get
	        {
		        return takeHumidity_;
	        }

        }

        /// <summary>
        /// For OneWireContainer21, SortData treats this rate as minutes between samples when it
        /// builds timestamps.
        /// </summary>
        public int TSampleRate_
        {
	        get
	        {
		        return tSampleRate_;
	        }
	        set
	        {
		        tSampleRate_ = value;
	        }
        }

        public int HSampleRate_
        {
	        get
	        {
		        return hSampleRate_;
	        }
	        set
	        {
		        hSampleRate_ = value;
	        }
        }

        public DateTime InitDate_
        {
	        get
	        {
		        return initDate_;
	        }
	        set
	        {
		        initDate_ = value;
	        }
        }

        public DateTime StartUp_
        {
	        get
	        {
		        return startUp_;
	        }
	        set
	        {
		        startUp_ = value;
	        }
        }

        public DateTime TimeDownload_
        {
	        get
	        {
		        return timeDownload_;
	        }
	        set
	        {
		        timeDownload_ = value;
	        }
        }

        public Boolean StatutRunning_
        {
	        get
	        {
		        return statutRunning_;
	        }
	        set
	        {
		        statutRunning_ = value;
	        }
        }

        public Boolean StatutOverrideEnable_
        {
	        get
	        {
		        return statutOverrideEnable_;
	        }
	        set
	        {
		        statutOverrideEnable_ = value;
	        }
        }

        public Boolean StatutOverrideOccurred_
        {
	        get
	        {
		        return statutOverrideOccurred_;
	        }
	        set
	        {
		        statutOverrideOccurred_ = value;
	        }
        }

        public int MissionMeasurements_
        {
	        get
	        {
		        return missionMeasurements_;
	        }
	        set
	        {
		        missionMeasurements_ = value;
	        }
        }

        public int TotalMeasurements_
        {
	        get
	        {
		        return totalMeasurements_;
	        }
	        set
	        {
		        totalMeasurements_ = value;
	        }
        }

        //Constructors

        //Empty Constructor

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public IButtonData()
        {

            sampleSize_ = 0;

        }

        /// <summary>
        /// Constuctor of IButtonData using the container OneWire DS1921
        /// </summary>
        /// <param name="owc"> OneWire container DS1921 </param>
        public IButtonData(OneWireContainer21 owc)
        {
            this.owc_ = owc;
            sampleSize_ = 0;
        }
        /// <summary>
        /// Constuctor of IButtonData using the container OneWire DS1922
        /// </summary>
        /// <param name="owc"> OneWire container DS1922 </param>
        public IButtonData(OneWireContainer41 owc)
        {
            // Reads the mission-loaded state from the device here; the OneWireContainer21
            // constructor leaves it false until SortData runs.
            this.isMissionLoaded_ = owc.isMissionLoaded();
            this.owc_ = owc;
            sampleSize_ = 0;
        }

        /// <summary>
        /// Keeps the given arrays by reference and no container, so SortData on this object would
        /// only show its error message and StopMission has nothing to act on.
        /// </summary>
        public IButtonData(double[] tempValues, double[] humiValues, DateTime[] time)
        {
            this.temperatureValues_ = tempValues;
            this.humidityValues_ = humiValues;
            this.time_ = time;
            this.isMissionLoaded_ = true;
            sampleSize_ = 0;
        }

        public IButtonData(double[] tempValues, DateTime[] time)
        {
            this.temperatureValues_ = tempValues;
            this.time_ = time;
            this.isMissionLoaded_ = true;
            sampleSize_ = 0;
        }

        //Static Method

        /// <summary>
        /// Static Void, allow you stop the mission of the IButton put in the the MicroLan Coupler
        /// </summary>
        /// <param name="owc" > A OneWire Container (DS1921 / DS1922) </param>
        public static void StopMission(OneWireContainer owc)
        { 
            //Test if the MicroLan Coupler is non NULL.
            if (owc != null)
            {
                //Test if the container is a DS1922 type
                if (owc.GetType() == typeof(OneWireContainer41))
                {
                    //execption can be thrown if no iButton is plugged onto the MicroLan Coupler
                    try
                    {
                        //casting the container in type DS1922
                        OneWireContainer41 owc41 = (OneWireContainer41)owc;
                        //Test if a mission is running on the DS1922
                        if (owc41.MissionRunning)
                        {
                            //Stop the mission on the DS1922
                            owc41.stopMission();
                        }
                    }
                    catch
                    {
                        // Any failure while checking or stopping, including no device on the
                        // coupler, shows only this message; the caller is not told.
                        MessageBox.Show("Please try again");
                    }
                }
                //Test if the container is a DS1921 type
                else if (owc.GetType() == typeof(OneWireContainer21))
                {
                    //casting the container in type DS1921
                    OneWireContainer21 owc21 = (OneWireContainer21)owc;

                    //execption can be thrown if no iButton is plugged onto the MicroLan Coupler
                    try
                    {
                        //Stop the mission on the DS1921
                        owc21.disableMission();
                    }
                    catch
                    {
                        // disableMission failures of any kind end here and show only this message.
                        MessageBox.Show("No mission running on this device");
                    }
                }
                    
            }
        }
        //Dynamic Method
        /// <summary>
        /// Void which sort the data made by the iButton and make them fit to the interface
        /// </summary>
        /// <param name="tempUnits"> Temperature unit (Celsius / Farenheit) </param>
        public void SortData(PhysicsConstants.TempType tempUnits)
        {

            try
            {
                // The download time is stamped before the device is contacted, so it is set even
                // when the read fails.
                TimeDownload_ = DateTime.Now;

                // Exact type comparison: a subclass of either container matches neither branch,
                // and no device data is read.
                if (owc_.GetType() == typeof(OneWireContainer41))
                {
                    takeTemperature_ = true;
                    OneWireContainer41 owc41 = (OneWireContainer41)owc_;
                    // readDevice returns the state buffer that getDeviceSampleCount and the other
                    // state-based getters parse.
                    byte[] iButtonState = owc41.readDevice();
                    totalMeasurements_ = owc41.getDeviceSampleCount(iButtonState);
                    // The library's long timestamps go straight into DateTime(long), which treats
                    // them as ticks; StartUp_ adds channel 0's first-sample offset to the same
                    // base.
                    InitDate_ = new DateTime(owc41.getMissionTimeStamp(0));
                    StartUp_ = new DateTime(owc41.getMissionTimeStamp(0) + owc41.getFirstSampleOffset(0));              
                    statutOverrideEnable_ = owc41.MissionRolloverEnabled;
                    statutOverrideOccurred_ = owc41.hasMissionRolloverOccurred();
                    if (owc41.getMissionChannelEnable(0))
                    {
                        TSampleRate_ = owc41.getMissionSampleRate(0);
                        // Channel 0 holds temperature; each sample and its timestamp are fetched
                        // from the device by index.
                        temperatureValues_ = new double[owc41.getMissionSampleCount(0)];
                        time_ = new DateTime[temperatureValues_.Length];
                        for (int i = 0; i < temperatureValues_.Length; i++)
                        {
                            temperatureValues_[i] = owc41.getMissionSample(0, i);
                            time_[i] = new DateTime(owc41.getMissionSampleTimeStamp(0, i));
                        }
                        isMissionLoaded_ = true;
                        if(takeTemperature_)
                        {
                            sampleSize_ = owc41.getMissionSampleCount(0);
                        }
                        else
                        {
                            sampleSize_ = owc41.getMissionSampleCount(1);
                        }
                    }
                    else
                    {
                        takeTemperature_ = false;
                        temperatureValues_ = new double[0];
                    }
                    // Humidity is read only when the configuration byte is 32 and channel 1 is
                    // enabled. time_ is reallocated here, replacing the temperature timestamps,
                    // and sampleSize_ becomes the humidity count.
                    if (owc41.DeviceConfigByte == 32 && owc41.getMissionChannelEnable(1))
                    {
                        HSampleRate_ = owc41.getMissionSampleRate(1);
                        takeHumidity_ = true;
                        humidityValues_ = new double[owc41.getMissionSampleCount(1)];
                        time_ = new DateTime[humidityValues_.Length];
                        for (int i = 0; i < humidityValues_.Length; i++)
                        {
                            humidityValues_[i] = owc41.getMissionSample(1, i);
                            time_[i] = new DateTime(owc41.getMissionSampleTimeStamp(1, i));
                        }
                        isMissionLoaded_ = true;
                        sampleSize_ = humidityValues_.Length;
                    }
                    else
                    {
                        takeHumidity_ = false;
                        humidityValues_ = new double[0];
                    }

                }

                else if (owc_.GetType() == typeof(OneWireContainer21))
                {
                    OneWireContainer21 owc21 = (OneWireContainer21)owc_;
                    takeHumidity_ = false;
                    takeTemperature_ = true;
                    byte[] iButtonState = owc21.readDevice();
                    // Raw one-byte temperature log entries, decoded one at a time in the loop
                    // below.
                    byte[] temp = owc21.getTemperatureLog(iButtonState);
                    DateTime mixedDate = owc21.getMissionTimeStamp(iButtonState);
                    
                    long resultFirstOffset =  mixedDate.Ticks;
                    // StartUp_ is the mission timestamp plus the first-log offset; both dates go
                    // through ToLocalTime, which the OneWireContainer41 branch does not do.
                    long resultInitDate =  mixedDate.Ticks + (owc21.getFirstLogOffset(iButtonState)).Ticks;
                    DateTime date1 = new DateTime(resultFirstOffset);
                    DateTime date2 = new DateTime(resultInitDate);
                    InitDate_ = date1.ToLocalTime();
                    StartUp_ = date2.ToLocalTime();

                    TSampleRate_ = owc21.getSampleRate(iButtonState);
                    // The rollover-enable and running bits are read with the library's getFlag at
                    // fixed register addresses.
                    StatutOverrideEnable_ = owc21.getFlag(526, 0x08);
                    StatutRunning_ = owc21.getFlag(532, 0x20);
                    TotalMeasurements_ = owc21.getDeviceSamplesCounter(iButtonState);
                    sampleSize_ = temp.Length;
                    byte a = iButtonState[26];

                    byte b = iButtonState[27];

                    byte c = iButtonState[28];
                    // Bytes 26 to 28 of the state form a 24-bit little-endian count. Example:
                    // 0x10, 0x08 and 0x00 give 2064; with rollover enabled that is above 2048, so
                    // the offset becomes 16 and StatutOverrideOccurred_ is set.
                    int overrideSampleCount2 = (c << 16) & 0x00FF0000 | (b << 8) & 0x0000FF00 | (a) & 0x00FF;
                    if (overrideSampleCount2 > 2048 && StatutOverrideEnable_)
                    {
                        overrideSampleCount2 = overrideSampleCount2 - 2048;
                        StatutOverrideOccurred_ = true;
                    }
                    else
                    {
                        overrideSampleCount2 = 0;
                        StatutOverrideOccurred_ = false;
                    }
                    time_ = new DateTime[temp.Length];
                    temperatureValues_ = new double[temp.Length];
                    for (int i = 0; i < temp.Length; i++)
                    {
                        // Timestamps are computed rather than read: StartUp_ plus (i + offset)
                        // times the rate, in minutes. With rate 10 and offset 16, sample 0 falls
                        // 160 minutes after StartUp_.
                        time_[i] = StartUp_.AddMinutes((i + overrideSampleCount2) * TSampleRate_);
                        temperatureValues_[i] = owc21.decodeTemperature(temp[i]);
                    }
                    // An empty log leaves empty arrays and clears takeTemperature_, but
                    // isMissionLoaded_ is still set to true.
                    if (temp.Length == 0)
                    {
                        takeTemperature_ = false;
                    }
                    isMissionLoaded_ = true;

                }
                // The conversion runs on whatever temperatureValues_ holds after either branch;
                // for example, 25 becomes 77.
                if (tempUnits == PhysicsConstants.TempType.TEMP_FAHRENHEIT)
                {
                    for (int i = 0; i < temperatureValues_.Length; i++)
                    {
                        temperatureValues_[i] = (temperatureValues_[i] * 1.8) + 32.0;
                    }
                }
            }
            catch
            {
                // Any exception, including a null container, ends here. Arrays may be partly
                // filled, and both channel flags are cleared so that callers skip the data.
                MessageBox.Show("Communication lost with device or iButton has no mission.");
                takeTemperature_ = false;
                takeHumidity_ = false;
            }
        }

        /// <summary>
        /// Void which sort the data made by the iButton and make them fit to the interface with the calibration for the temperature
        /// </summary>
        /// <param name="tempUnits"> Temperature unit (Celsius / Farenheit) </param>
        public void SortData(PhysicsConstants.TempType tempUnits, double calib1, double calib2, double calib3)
        {

            try
            {
                // Same flow as the single-argument SortData, except that a calibration is applied
                // to temperature values only.
                TimeDownload_ = DateTime.Now;

                if (owc_.GetType() == typeof(OneWireContainer41))
                {
                        takeTemperature_ = true;
                        OneWireContainer41 owc41 = (OneWireContainer41)owc_;
                        byte[] iButtonState = owc41.readDevice();
                        totalMeasurements_ = owc41.getDeviceSampleCount(iButtonState);
                        // Unlike the other overload, both InitDate_ and StartUp_ come from the
                        // first channel-0 sample timestamp rather than from the mission timestamp.
                        InitDate_ = new DateTime(owc41.getMissionSampleTimeStamp(0, 0));
                        StartUp_ = new DateTime(owc41.getMissionSampleTimeStamp(0, 0));
                        if (owc41.getMissionChannelEnable(0))
                        {

                            TSampleRate_ = owc41.getMissionSampleRate(0);
                            temperatureValues_ = new double[owc41.getMissionSampleCount(0)];
                            time_ = new DateTime[temperatureValues_.Length];
                            double[] valueNotCalib = new double[temperatureValues_.Length];
                            for (int i = 0; i < temperatureValues_.Length; i++)
                            {
                                valueNotCalib[i] = owc41.getMissionSample(0, i);
                                // Calibration is the quadratic calib1*x*x + calib2*x + calib3
                                // applied to the raw reading. Example: calib1 0, calib2 1 and
                                // calib3 0.5 turn 20.0 into 20.5.
                                temperatureValues_[i] = calib1 * valueNotCalib[i] * valueNotCalib[i] + calib2 * valueNotCalib[i] + calib3;
                                time_[i] = new DateTime(owc41.getMissionSampleTimeStamp(0, i));
                            }
                            isMissionLoaded_ = true;
                            if (takeTemperature_)
                            {
                                sampleSize_ = owc41.getMissionSampleCount(0);
                            }
                            else
                            {
                                sampleSize_ = owc41.getMissionSampleCount(1);
                            }
                        }
                        else
                        {
                            takeTemperature_ = false;
                            temperatureValues_ = new double[0];
                        }
                        if (owc41.DeviceConfigByte == 32 && owc41.getMissionChannelEnable(1))
                        {
                            HSampleRate_ = owc41.getMissionSampleRate(1);
                            takeHumidity_ = true;
                            humidityValues_ = new double[owc41.getMissionSampleCount(1)];
                            time_ = new DateTime[humidityValues_.Length];
                            for (int i = 0; i < humidityValues_.Length; i++)
                            {
                                // Humidity values are stored without calibration.
                                humidityValues_[i] = owc41.getMissionSample(1, i);
                                time_[i] = new DateTime(owc41.getMissionSampleTimeStamp(1, i));
                            }
                            isMissionLoaded_ = true;
                            sampleSize_ = humidityValues_.Length;
                        }
                        else
                        {
                            takeHumidity_ = false;
                            humidityValues_ = new double[0];
                        }
                    
                }

                else if (owc_.GetType() == typeof(OneWireContainer21))
                {
                    OneWireContainer21 owc21 = (OneWireContainer21)owc_;
                    takeHumidity_ = false;
                    takeTemperature_ = true;
                    byte[] iButtonState = owc21.readDevice();
                    byte[] temp = owc21.getTemperatureLog(iButtonState);
                    DateTime mixedDate = owc21.getMissionTimeStamp(iButtonState);

                    long resultFirstOffset = mixedDate.Ticks;
                    long resultInitDate = mixedDate.Ticks + (owc21.getFirstLogOffset(iButtonState)).Ticks;
                    DateTime date1 = new DateTime(resultFirstOffset);
                    DateTime date2 = new DateTime(resultInitDate);
                    InitDate_ = date1.ToLocalTime();
                    StartUp_ = date2.ToLocalTime();

                    TSampleRate_ = owc21.getSampleRate(iButtonState);
                    StatutOverrideEnable_ = owc21.getFlag(526, 0x08);
                    StatutRunning_ = owc21.getFlag(532, 0x20);
                    TotalMeasurements_ = owc21.getDeviceSamplesCounter(iButtonState);
                    sampleSize_ = temp.Length;
                    byte a = iButtonState[26];

                    byte b = iButtonState[27];

                    byte c = iButtonState[28];
                    int overrideSampleCount2 = (c << 16) & 0x00FF0000 | (b << 8) & 0x0000FF00 | (a) & 0x00FF;
                    if (overrideSampleCount2 > 2048 && StatutOverrideEnable_)
                    {
                        overrideSampleCount2 = overrideSampleCount2 - 2048;
                        StatutOverrideOccurred_ = true;
                    }
                    else
                    {
                        overrideSampleCount2 = 0;
                        StatutOverrideOccurred_ = false;
                    }
                    time_ = new DateTime[temp.Length];
                    temperatureValues_ = new double[temp.Length];
                    for (int i = 0; i < temp.Length; i++)
                    {
                        time_[i] = StartUp_.AddMinutes((i + overrideSampleCount2) * TSampleRate_);
                        // Same quadratic as the OneWireContainer41 branch, with the log byte
                        // decoded three times for one value.
                        temperatureValues_[i] = (calib1 * owc21.decodeTemperature(temp[i]) * owc21.decodeTemperature(temp[i]) + calib2 * (owc21.decodeTemperature(temp[i])) + calib3);
                    }
                    if (temp.Length == 0)
                    {
                        takeTemperature_ = false;
                    }
                    isMissionLoaded_ = true;

                }
                // The Fahrenheit conversion comes after calibration, so the calibration constants
                // act on the device reading before conversion.
                if (tempUnits == PhysicsConstants.TempType.TEMP_FAHRENHEIT)
                {
                    for (int i = 0; i < temperatureValues_.Length; i++)
                    {
                        temperatureValues_[i] = (temperatureValues_[i] * 1.8) + 32.0;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Communication lost with device or iButton has no mission.");
                takeTemperature_ = false;
                takeHumidity_ = false;
            }
        }
    }
}
