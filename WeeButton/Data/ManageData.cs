/*
 * Holds the state of one downloaded memory image: a raw byte buffer, a table of float rows with
 * its fill index, DataEntry records, the DownloadHeaderStruct header, calibration arrays, status
 * bytes, battery values and flags. The empty constructor preallocates fixed-size buffers and every
 * DataEntry, so other code can fill them by index. The copy constructor shares the same array and
 * header references instead of copying their contents. Most members are plain get/set properties
 * with no checks.
 */
using System;

using WeeButton.Constants;

namespace WeeButton.Data
{
    class ManageData
    {

        //DataMembers
        private byte[] treeData_;
        private bool isRamOK_;
        private bool isOverrideEnabled_;
        private int nbValuesStored_;
        /// <summary>
        /// Rows of three floats, 32260 rows as allocated; GetSortedDataIndex_ exposes the fill
        /// index and has no setter.
        /// </summary>
        private float[,] sortedData_;
        private DataEntry[] dataEntries_;
        private DownloadHeaderStruct header_;
        private bool takePressure_;
        private bool takeTemperature_;
        private int sortedDataIndex_;
        private float[] pressureCalibValue_;
        private float[] temperatureCalibValue_;
        private short statusByte1_;
        private short statusByte2_;
        private UInt32 batteryInit_;
        private UInt32 batteryLevel_;

        /// <summary>
        /// Auto-property; the empty constructor gives it 65535 slots and the copy constructor
        /// leaves it null.
        /// </summary>
        public uint[] timer_ { get; set; }


        //Setter and Getters

        public Boolean IsRamOK_
        {
            get { return isRamOK_; }
            set { isRamOK_ = value; }
        }

        public Boolean IsOverrideEnabled_
        {
            get { return isOverrideEnabled_; }
            set { isOverrideEnabled_ = value; }
        }

        public byte[] GetTreeData_ 
        {
            get { return treeData_; }
        }

        public int NbValuesStored_
        {
            get { return nbValuesStored_; }
            set { nbValuesStored_ = value; }
        }

        public float[,] SortedData_
        {
            get { return sortedData_; }
        }

        public DataEntry[] DataEntries_
        {
            get { return dataEntries_; }
            set { dataEntries_ = value; }
        }

        public int GetSortedDataIndex_
        {
            get { return sortedDataIndex_; }
            
        }

        public DownloadHeaderStruct GetHeader_
        {
            get { return header_; }
            set { header_ = value; }
        }
        public Boolean TakePressure_
        {
            get { return takePressure_; }
            set { takePressure_ = value; }
        }

        public Boolean TakeTemperature_
        {
            get { return takeTemperature_; }
            set { takeTemperature_ = value; }
        }

        public float[] PressureCalibValue_
        {
            get { return pressureCalibValue_; }
            set { pressureCalibValue_ = value; }
        }

        public float[] TemperatureCalibValue_
        {
            get { return temperatureCalibValue_; }
            set { temperatureCalibValue_ = value; }
        }

        public short StatusByte1_
        {
            get { return statusByte1_; }
            set { statusByte1_ = value; }
        }
        public short StatusByte2_
        {
            get { return statusByte2_; }
            set { statusByte2_ = value; }
        }
        public UInt32 BatteryInit_
        {
            get { return batteryInit_; }
            set { batteryInit_ = value; }
        }
        public UInt32 BatteryLevel_
        {
            get { return batteryLevel_; }
            set { batteryLevel_ = value; }
        }

        //Constructors

        //Empty Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ManageData()
        {
            // Sizes are fixed here: dataEntries_ and sortedData_ share the 32260 count, and the
            // calibration arrays match the 9 and 3 entries that DownloadHeaderStruct allocates.
            treeData_ = new byte[65535];
            header_ = new DownloadHeaderStruct();
            sortedData_ = new float[32260, 3];
            sortedDataIndex_ = 0;
            pressureCalibValue_ = new float[9];
            temperatureCalibValue_ = new float[3];
            
            
            batteryInit_ = 0;
            dataEntries_ = new DataEntry[32260];
            timer_ = new uint[65535];
            // Each slot gets its own DataEntry, so entries can be filled by index without null
            // checks.
            for (int i = 0; i < (dataEntries_.Length); i++)
            {
                dataEntries_[i] = new DataEntry();
            }
        }

        /// <summary>
        /// Constructor which create a manageData based on a manageData object
        /// </summary>
        /// <param name="data"> Value used for the construction </param>
        public ManageData(ManageData data)
        {
            // The arrays and the header are shared with data, not copied, so a write through
            // either object changes both. StatusByte1_, StatusByte2_, batteryInit_, batteryLevel_
            // and timer_ are not copied and keep their defaults: zero, or null for timer_.
            dataEntries_ = data.DataEntries_;
            header_ = data.GetHeader_;
            isOverrideEnabled_ = data.IsOverrideEnabled_;
            isRamOK_ = data.IsRamOK_;
            nbValuesStored_ = data.NbValuesStored_;
            pressureCalibValue_ = data.PressureCalibValue_;
            sortedData_ = data.SortedData_;
            sortedDataIndex_ = data.GetSortedDataIndex_;
            takePressure_ = data.TakePressure_;
            takeTemperature_ = data.TakeTemperature_;
            temperatureCalibValue_ = data.TemperatureCalibValue_;
            treeData_ = data.GetTreeData_;
        }

        //DynamicMethod

        public void Clear()
        {


        }
    }
}
