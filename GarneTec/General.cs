using System.Collections.Generic;
using System.Linq;

using com.dalsemi.onewire.container;
using Verdict.Dataloggers.iButtons;
using WeeButton.Device;

namespace GarneTec
{
    /// <summary>
    /// Finds the logger on the 1-Wire bus for the GarneTec dialogs.
    /// </summary>
    static class General
    {
        /// <summary>
        /// The kind of the last logger the adapter's search finds (the one the dialogs' own
        /// searches keep); NotRecognized when the bus holds only other devices; null when it holds
        /// none or there is no adapter. The bus is released for the dialogs' beginExclusive.
        /// </summary>
        public static iButtonInformation GetiButtonInformation()
        {
            IButtonAdapter iButtonAdapter = IButtonAdapter.Instance_;
            if (iButtonAdapter.Adapter_ == null && !iButtonAdapter.FindAdapter())
            {
                return null;
            }

            iButtonAdapter.FindConnectedDevices();
            iButtonAdapter.Adapter_.endExclusive();

            List<OneWireContainer> loggers = iButtonAdapter.GetIButtonList();
            if (loggers.Count == 0)
            {
                return iButtonAdapter.GetDevices.Count == 0 ? null : new iButtonInformation(iButtonType.NotRecognized);
            }

            OneWireContainer41 owc41 = loggers.Last() as OneWireContainer41;
            if (owc41 == null)
            {
                return new iButtonInformation(iButtonType.Thermochron);
            }

            switch (owc41.DeviceConfigByte)
            {
                case 0x40:
                case 0x60:
                case 0x80:
                    return new iButtonInformation(iButtonType.Thermochron4K);
                case 0x20:
                    return new iButtonInformation(iButtonType.Hygrochron);
                default:
                    return new iButtonInformation(iButtonType.NotRecognized);
            }
        }
    }
}
