namespace Verdict.Dataloggers.iButtons
{
    /// <summary>
    /// Kinds of iButton data logger the GarneTec dialogs handle.
    /// </summary>
    public enum iButtonType
    {
        /// <summary>Another device, or a family 0x41 logger of unknown configuration.</summary>
        NotRecognized,
        /// <summary>DS1921 (family 0x21).</summary>
        Thermochron,
        /// <summary>DS1922L/T/E (family 0x41, configuration byte 0x40, 0x60 or 0x80).</summary>
        Thermochron4K,
        /// <summary>DS1923 (family 0x41, configuration byte 0x20): temperature and humidity.</summary>
        Hygrochron,
        Thermochron32K,
        Hygrochron4k
    }
}
