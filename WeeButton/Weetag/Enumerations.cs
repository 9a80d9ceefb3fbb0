namespace WeeButton.Weetag
{
    /// <summary>
    /// Link used to talk to the tags. Communication.Linker_init opens a port for RF (the USB radio
    /// dongle) and RFID (the reader cable); the others are names the window tests against.
    /// </summary>
    public enum TypeComm_SansFil
    {
        RF,
        RFID,
        HF,
        PITTAG,
        USB,
        Infrarouge
    }

    /// <summary>
    /// Kind of tag, as Calibration_Configuration.WeeType gives it. The values are the
    /// RFConstants WEE..._wt logging modes.
    /// </summary>
    public enum TypeWeeTag : byte
    {
        N_A = 0,
        WEEPIT = 1,
        WEEDIP = 2,
        WEESURF = 3,
        WEEDIVE = 4,
        WEENODE = 5,
        WEEPOP = 6,
        WEEBIRD = 7
    }

    /// <summary>
    /// Mission state held in bits 1 to 3 of the tag's status word (MissionResults_StatusOperation).
    /// </summary>
    public enum Mission_States
    {
        StoppedWithData = 0,
        Running = 1,
        StoppedNoData = 2,
        Programmed = 3,
        Reset = 7
    }
}
