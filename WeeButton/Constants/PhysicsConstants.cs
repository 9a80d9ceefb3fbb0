namespace WeeButton.Constants
{
    /// <summary>
    /// Units and kinds the program measures in. The enum names are also the text of the options file.
    /// </summary>
    public static class PhysicsConstants
    {
        public enum TempType
        {
            TEMP_CELSIUS,
            TEMP_FAHRENHEIT,
            TEMP_KELVIN
        }

        public enum PressType
        {
            PRESS_PSI,
            PRESS_KPA,
            PRESS_BAR,
            PRESS_MF,
            PRESS_MS,
            PRESS_FF,
            PRESS_FS
        }

        public enum FlagType
        {
            NO_FLAG
        }

        /// <summary>
        /// Kind of tag, as the first status byte of a download gives it.
        /// </summary>
        public enum TagType : byte
        {
            TEMPERATURE,
            HUMIDITY_TEMPERATURE,
            ILLUMINANCE_TEMPERATURE
        }
    }
}
