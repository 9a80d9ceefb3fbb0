/*
 * Turns mission results read back as raw numbers into typed values. MissionResults keeps the
 * mission end both as a DateTime and as a uint epoch, converting through DalsaBexLibrary in each
 * setter so that writing either one refreshes the other. Two packed uint words are decoded bit by
 * bit in constructors: one into nine fault flags, the other into an errata flag and a mission
 * state. In both decoders a flag reads true when its bit is clear, not set.
 */
using System;
using System.Collections.Generic;
using WeeButton.Utilities;

namespace WeeButton.Weetag
{
    /// <summary>
    /// Resultats de la mission
    /// </summary>
    public class MissionResults
    {
        /// <summary>
        /// The epoch and the date start unset and independent; they are kept in step only by the
        /// two setters below.
        /// </summary>
        uint missionEndEpoch_;
        DateTime missionEndDate_ = default(DateTime);
        MissionResults_StatusOperation status_;
        ulong measureCount_;
        ushort pageCount_;
        MissionResults_ErrorReport errorReport_;

        /// <summary>
        /// Starts empty rather than null. PageCount is a separate field and is not updated from
        /// this list's Count.
        /// </summary>
        List<DalsaBex_Page> _Tab_Page = new List<DalsaBex_Page>();

        /// <summary>
        /// Gets or sets the date mission end date.
        /// </summary>
        /// <value>The date mission end date.</value>
        public DateTime MissionEndDate
        {
            get { return missionEndDate_; }
            set
            {
                missionEndDate_ = value;
                // Recomputes the epoch from the new date, so a later read of MissionEndEpoch
                // returns the converted value.
                missionEndEpoch_ = DalsaBexLibrary.Date2Epoch(value);
            }
        }
        public uint MissionEndEpoch
        {
            get { return missionEndEpoch_; }
            set
            {
                missionEndEpoch_ = value;
                // Mirror of the date setter: the date is rebuilt from the epoch so both properties
                // describe the same instant.
                missionEndDate_ = DalsaBexLibrary.Epoch2Date(value);
            }
        }
        public MissionResults_ErrorReport ErrorReport
        {
            get { return errorReport_; }
            set { errorReport_ = value; }
        }
        public MissionResults_StatusOperation Status
        {
            get { return status_; }
            set { status_ = value; }
        }
        public ulong MeasureCount
        {
            get { return measureCount_; }
            set { measureCount_ = value; }
        }
        public ushort PageCount
        {
            get { return pageCount_; }
            set { pageCount_ = value; }
        }

        public List<DalsaBex_Page> Tab_Page
        {
            get { return _Tab_Page; }
            set { _Tab_Page = value; }
        }
    }

    /// <summary>
    /// Resultats de la mission: erreur générale
    /// </summary>
    public class MissionResults_ErrorReport
    {
        #region Members

        /// <summary>
        /// These defaults never survive construction, because the only constructor assigns all nine
        /// flags from the report word.
        /// </summary>
        bool _HardFault = false;
        bool _DummyFault = false;
        bool _FlashFault = false;
        bool _RTTFault = false;
        bool _RTCFault = false;
        bool _RatioFault = false;
        bool _LoopFault = false;
        bool _WDTFault = false;
        bool _ADCFault = false;

        #endregion Members

        #region Methodes

        public MissionResults_ErrorReport(uint _ErrorReport)
        {
            // Each line masks one bit, shifts it down to bit 0 and converts it, so nonzero gives
            // true; the ! then inverts it, making a fault true when its bit is 0. Example: 0x1FE
            // has only bit 0 clear, so only HardFault is true; 0x1FF gives no faults, 0 gives all
            // nine, and bits above 8 are ignored.
            _HardFault = !System.Convert.ToBoolean(((UInt32)_ErrorReport) & 1u);
            _DummyFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 2u) >> 1);
            _FlashFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 4u) >> 2);
            _RTTFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 8u) >> 3);
            _RTCFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 16u) >> 4);
            _RatioFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 32u) >> 5);
            _LoopFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 64u) >> 6);
            _WDTFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 128u) >> 7);
            _ADCFault = !System.Convert.ToBoolean((((UInt32)_ErrorReport) & 256u) >> 8);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Appends the name of each raised fault, in bit order, followed by a space, so a
            // non-empty report always ends with a trailing space.
            string report = string.Empty;

            if (_HardFault) report += "HardFault ";
            if (_DummyFault) report += "DummyFault ";
            if (_FlashFault) report += "FlashFault ";
            if (_RTTFault) report += "RTTFault ";
            if (_RTCFault) report += "RTCFault ";
            if (_RatioFault) report += "RatioFault ";
            if (_LoopFault) report += "LoopFault ";
            if (_WDTFault) report += "WDTFault ";
            if (_ADCFault) report += "ADCFault ";

            // An empty string here means no flag was true, so a fixed message is returned instead
            // of an empty report.
            if (report == string.Empty) report = "Aucune Faute levé.";
            return report;
        }

        #endregion Methodes

        #region Accesseurs

        public bool HardFault
        {
            get { return _HardFault; }
            set { _HardFault = value; }
        }
        public bool DummyFault
        {
            get { return _DummyFault; }
            set { _DummyFault = value; }
        }
        public bool FlashFault
        {
            get { return _FlashFault; }
            set { _FlashFault = value; }
        }
        public bool RTTFault
        {
            get { return _RTTFault; }
            set { _RTTFault = value; }
        }
        public bool RTCFault
        {
            get { return _RTCFault; }
            set { _RTCFault = value; }
        }
        public bool RatioFault
        {
            get { return _RatioFault; }
            set { _RatioFault = value; }
        }

        public bool LoopFault
        {
            get { return _LoopFault; }
            set { _LoopFault = value; }
        }

        public bool WDTFault
        {
            get { return _WDTFault; }
            set { _WDTFault = value; }
        }
        public bool ADCFault
        {
            get { return _ADCFault; }
            set { _ADCFault = value; }
        }

        #endregion Accesseurs

    }

    /// <summary>
    /// Decodes the operation status word: bit 0 gives the errata flag and bits 1 to 3 give the
    /// mission state.
    /// </summary>
    public class MissionResults_StatusOperation
    {
        bool _Errata = false;
        Mission_States _Mission_Status = Mission_States.Reset;

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="MissionResults_StatusOperation"/> class.
        /// </summary>
        /// <param name="_StatusOperation">Le _ status operation.</param>
        public MissionResults_StatusOperation(uint _StatusOperation)
        {
            // Same inverted logic as the fault flags: Errata is true when bit 0 is 0.
            _Errata = !System.Convert.ToBoolean(((UInt32)_StatusOperation) & 1u);
            // Mask 14 (binary 1110) keeps bits 1 to 3 and the shift yields 0 to 7. Example: 0x0B
            // (1011) gives Errata false and state value (1010 >> 1) = 5. The enum cast does not
            // check its value, so an unnamed value is kept as is.
            _Mission_Status = (Mission_States)System.Convert.ToUInt16((((UInt32)_StatusOperation) & 14u) >> 1);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MissionResults_StatusOperation"/> is erreur.
        /// </summary>
        /// <value><c>true</c> if errata; otherwise, <c>false</c>.</value>
        public bool Errata
        {
            get { return _Errata; }
            set { _Errata = value; }
        }

        /// <summary>
        /// Gets or sets the mission_ status.
        /// </summary>
        /// <value>The mission_ status.</value>
        public Mission_States Mission_Status
        {
            get { return _Mission_Status; }
            set { _Mission_Status = value; }
        }
    }
}
