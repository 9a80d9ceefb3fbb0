namespace Verdict.Dataloggers.iButtons
{
    /// <summary>
    /// What General.GetiButtonInformation found on the bus.
    /// </summary>
    public class iButtonInformation
    {
        public iButtonInformation(iButtonType iButtonType)
        {
            this.iButtonType = iButtonType;
        }

        public iButtonType iButtonType { get; }
    }
}
