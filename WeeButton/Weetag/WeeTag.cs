/*
 * Holds the state of one tag identified by a numeric ID: its calibration, mission parameters and
 * results, battery and signal readings, and a status text. Only SignalImage, IdString and Status
 * raise PropertyChanged, so a bound view refreshes for those three; the other setters change
 * values silently.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace WeeButton.Weetag
{
    public class WeeTag: INotifyPropertyChanged
    {
        private UInt32 id_;
        private string idString_ = "";

        public DateTime LastUpdate;

        /// <summary>
        /// Initialised eagerly so a new tag never exposes null for these three unless a setter
        /// assigns null.
        /// </summary>
        private Calibration calibration_ = new Calibration();
        private MissionParameters    missionParameters_ = new MissionParameters();
        private MissionResults missionResults_ = new MissionResults();
        
        [Browsable(false)]
        public MissionParameters MissionParameters
        {
            get { return missionParameters_; }
            set { missionParameters_ = value; }
        }

        [Browsable(false)]
        public MissionResults MissionResults
        {
            get { return missionResults_; }
            set { missionResults_ = value; }
        }
        [Browsable(false)]
        public Calibration Calibration
        {
            get { return calibration_; }
            set { calibration_ = value; }
        }

        private UInt16 battery_RAW_;
        private float battery_V;
        private UInt16 signalQuality_;
        private Image signalImage_;
        /// <summary>
        /// Shown as the status until Status is first set.
        /// </summary>
        private string status_ = "-";

        [Browsable(false)]
        public UInt16 Battery_RAW
        {
            get { return battery_RAW_; }
            set { battery_RAW_ = value; }
        }

        [Browsable(false)]
        public float Battery
        {
            get { return battery_V; }
            set {battery_V = value;}
        }

        [Browsable(false)]
        public UInt16 SignalQuality
        {
            get { return signalQuality_; }
            set { signalQuality_ = value; }
        }

        [DisplayName("Signal")]
        public Image SignalImage
        {
            get { return signalImage_; }
            set { signalImage_ = value; NotifyPropertyChanged("SignalImage");}
        }
        [DisplayName("ID")]
        public string IdString
        {
            get { return idString_; }
            set { idString_ = value; NotifyPropertyChanged("IdString"); }
        }

        /// <summary>
        /// Unlike IdString, setting ID raises no notification and does not update IdString; the two
        /// are set independently.
        /// </summary>
        public UInt32 ID
        {
            get { return id_; }
            set { id_ = value; }
        }
        public string Status
        {
            get {return status_;}
            set { status_ = value; NotifyPropertyChanged("Status");}
        }

        /// <summary>
        /// Only the numeric ID is set here, so IdString stays empty until assigned.
        /// </summary>
        public WeeTag(UInt32 id)
        {
            ID = id;
        }

        /// The object changing event handler. 
        public event PropertyChangedEventHandler PropertyChanged;

        // Notify any subscribers that a property has been changed
        private void NotifyPropertyChanged(string p)
        {
        // Annouce a change
        if (PropertyChanged != null)
             PropertyChanged(this, new PropertyChangedEventArgs(p));
        }
    }
}
