namespace WeeButton.Weetag
{
    /// <summary>
    /// Calibration held in a tag. Constants never written read back as NaN (erased memory), which
    /// the window and the exports take as "not calibrated".
    /// Temperature: T = k0·m³ + k1·m² + k2·m + k3 (°C), m the raw count.
    /// Pressure: P = Σ PressureConstant[8 − k]·{1, p, p², s, s·p, s·p², s², s²·p, s²·p²}[k] (kPa), p the raw
    /// pressure count and s = 4095 − raw temperature.
    /// Battery: V = raw·BatteryConstants[0] + BatteryConstants[1]; BatteryConstants[2] is the
    /// shutdown count.
    /// </summary>
    public class Calibration
    {
        float[] temperatureConstant_ = new float[] { float.NaN, float.NaN, float.NaN, float.NaN };
        float[] pressureConstant_ = new float[] { float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };
        float[] batteryConstants_ = new float[] { float.NaN, float.NaN, float.NaN };
        ulong pitTag_ID_;
        byte pitTag_CRC_;
        ushort temp_Shutdown_;
        ushort batt_Shutdown_;
        Calibration_Configuration configuration_;

        public float[] TemperatureConstant
        {
            get { return temperatureConstant_; }
            set { temperatureConstant_ = value; }
        }

        public float[] PressureConstant
        {
            get { return pressureConstant_; }
            set { pressureConstant_ = value; }
        }

        public float[] BatteryConstants
        {
            get { return batteryConstants_; }
            set { batteryConstants_ = value; }
        }

        /// <summary>
        /// Identifier of the PIT tag fitted to the WeeTag (64 bits, FDX-B layout).
        /// </summary>
        public ulong PitTag_ID
        {
            get { return pitTag_ID_; }
            set { pitTag_ID_ = value; }
        }

        public byte PitTag_CRC
        {
            get { return pitTag_CRC_; }
            set { pitTag_CRC_ = value; }
        }

        /// <summary>
        /// Raw temperature count at which the tag shuts down.
        /// </summary>
        public ushort Temp_Shutdown
        {
            get { return temp_Shutdown_; }
            set { temp_Shutdown_ = value; }
        }

        /// <summary>
        /// Raw battery count at which the tag shuts down.
        /// </summary>
        public ushort Batt_Shutdown
        {
            get { return batt_Shutdown_; }
            set { batt_Shutdown_ = value; }
        }

        /// <summary>
        /// Kind and firmware of the tag; null until the tag has been read.
        /// </summary>
        public Calibration_Configuration Configuration
        {
            get { return configuration_; }
            set { configuration_ = value; }
        }
    }

    /// <summary>
    /// Kind and firmware version of a tag, decoded from its configuration word:
    /// bits 0-7 WeeType (TypeWeeTag), bits 8-15 Version, bits 16-31 Revision.
    /// </summary>
    public class Calibration_Configuration
    {
        byte weeType_;
        byte version_;
        ushort revision_;

        public Calibration_Configuration(int configuration)
        {
            weeType_ = (byte)(configuration & 0xFF);
            version_ = (byte)((configuration >> 8) & 0xFF);
            revision_ = (ushort)((configuration >> 16) & 0xFFFF);
        }

        public byte WeeType
        {
            get { return weeType_; }
            set { weeType_ = value; }
        }

        public byte Version
        {
            get { return version_; }
            set { version_ = value; }
        }

        public ushort Revision
        {
            get { return revision_; }
            set { revision_ = value; }
        }
    }
}
