using System;
using WeeButton.Utilities;

namespace WeeButton.Weetag
{
    /// <summary>
    /// Mission settings of a tag: sample rates in seconds, the program, start and pop-up times in
    /// seconds since 1970-01-01 UTC, and the memo. Each epoch and its date stay in step: setting
    /// one recomputes the other, as MissionResults does for the end date.
    /// </summary>
    public class MissionParameters
    {
        /// <summary>
        /// The memo is kept on the tag as four parts of MemoPartLength characters each.
        /// </summary>
        internal const int MemoPartLength = 32;

        ushort tsr_;
        ushort psr_;
        uint missionStartEpoch_;
        uint missionProgramEpoch_;
        uint popUpStartEpoch_;
        DateTime missionStartDate_ = DalsaBexLibrary.Epoch2Date(0);
        DateTime missionProgramDate_ = DalsaBexLibrary.Epoch2Date(0);
        string[] memoPart_ = new string[] { "", "", "", "" };

        /// <summary>
        /// Temperature sample rate in seconds.
        /// </summary>
        public ushort TSR
        {
            get { return tsr_; }
            set { tsr_ = value; }
        }

        /// <summary>
        /// Pressure sample rate in seconds; 0 means no pressure.
        /// </summary>
        public ushort PSR
        {
            get { return psr_; }
            set { psr_ = value; }
        }

        public uint MissionStartEpoch
        {
            get { return missionStartEpoch_; }
            set
            {
                missionStartEpoch_ = value;
                missionStartDate_ = DalsaBexLibrary.Epoch2Date(value);
            }
        }

        public uint MissionProgramEpoch
        {
            get { return missionProgramEpoch_; }
            set
            {
                missionProgramEpoch_ = value;
                missionProgramDate_ = DalsaBexLibrary.Epoch2Date(value);
            }
        }

        public uint PopUpStartEpoch
        {
            get { return popUpStartEpoch_; }
            set { popUpStartEpoch_ = value; }
        }

        /// <summary>
        /// Start of the mission in UTC.
        /// </summary>
        public DateTime MissionStartDate
        {
            get { return missionStartDate_; }
            set
            {
                missionStartDate_ = value;
                missionStartEpoch_ = DalsaBexLibrary.Date2Epoch(value);
            }
        }

        /// <summary>
        /// Time the mission was programmed, in UTC.
        /// </summary>
        public DateTime MissionProgramDate
        {
            get { return missionProgramDate_; }
            set
            {
                missionProgramDate_ = value;
                missionProgramEpoch_ = DalsaBexLibrary.Date2Epoch(value);
            }
        }

        /// <summary>
        /// The four memo parts as they are read from or written to the tag.
        /// </summary>
        public string[] MemoPart
        {
            get { return memoPart_; }
            set { memoPart_ = value; }
        }

        /// <summary>
        /// The whole memo: the parts joined. Setting it cuts the text into the parts, MemoPartLength
        /// characters each; text past the last part is dropped.
        /// </summary>
        public string Memo
        {
            get { return string.Concat(memoPart_); }
            set
            {
                string text = value ?? "";
                for (int i = 0; i < memoPart_.Length; i++)
                {
                    int start = i * MemoPartLength;
                    if (start >= text.Length)
                    {
                        memoPart_[i] = "";
                    }
                    else
                    {
                        memoPart_[i] = text.Substring(start, Math.Min(MemoPartLength, text.Length - start));
                    }
                }
            }
        }
    }
}
